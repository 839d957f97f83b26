/*
 * Builds the ToughGirl class under Character.Type.YAKUZA_GIRL with one idle reaction; other types
 * fall back to Globals.error_animation.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class ToughGirl : Character
    {
        public ToughGirl() : base(Type.YAKUZA_GIRL)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            reactions.Add(new Animation(Animation.Type.idle, "Characters/YakuzaGirl/idle", default_pos));
            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
