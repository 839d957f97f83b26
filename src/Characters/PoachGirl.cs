/*
 * Builds a guest with an idle still, the first smile frame, and a smile reaction at (224, 128),
 * starting in idle.
 */
using System;
using Microsoft.Xna.Framework;

namespace TokyoHosto.Characters
{
    public class PoachGirl : Character
    {
        public PoachGirl() : base(Type.POACHED_GIRL)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            reactions.Add(new Animation(Animation.Type.idle, "Characters/PoachGirl/smile/smile0001", default_pos));
            reactions.Add(new Animation(Animation.Type.smile, "Characters/PoachGirl/smile/smile", default_pos));
            ChangeEmotion(Animation.Type.idle);
        }
    }
}
