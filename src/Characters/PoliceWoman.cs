/*
 * Builds a guest with a single idle reaction; asking ChangeEmotion for any other type shows
 * Globals.error_animation.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class PoliceWoman : Character
    {
        public PoliceWoman() : base(Type.POLICE_WOMAN)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            reactions.Add(new Animation(Animation.Type.idle, "Characters/police_woman", default_pos));
            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
