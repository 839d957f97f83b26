/*
 * Builds a guest with an idle still, the first yawn frame, and a yawn reaction at (224, 128).
 * There are no custom positions, so every backdrop keeps that spot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class OfficeLady : Character
    {
        public OfficeLady() : base(Type.OFFICE_LADY)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            reactions.Add(new Animation(Animation.Type.idle, "Characters/OfficeLady/yawn/yawn0001", default_pos));
            reactions.Add(new Animation(Animation.Type.yawn, "Characters/OfficeLady/yawn/yawn", default_pos));
            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
