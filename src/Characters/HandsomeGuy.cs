/*
 * Builds a guest with only an idle still, the first surprised frame, and a surprised reaction at
 * (224, 128), starting in idle.
 */
using System;
using Microsoft.Xna.Framework;

namespace TokyoHosto.Characters
{
    public class HandsomeGuy : Character
    {
        public HandsomeGuy() : base(Type.HANDSOME_GUY)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            reactions.Add(new Animation(Animation.Type.idle, "Characters/HandsomeGuy/surprised/surprised0001", default_pos));
            reactions.Add(new Animation(Animation.Type.surprised, "Characters/HandsomeGuy/surprised/surprised", default_pos));
            ChangeEmotion(Animation.Type.idle);
        }
    }
}
