/*
 * Builds a guest with a single idle reaction; any other type given to ChangeEmotion shows
 * Globals.error_animation.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class SchoolGirl : Character
    {
        public SchoolGirl() : base(Type.SCHOOL_GIRL)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            reactions.Add(new Animation(Animation.Type.idle, "Characters/school_girl", default_pos));
            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
