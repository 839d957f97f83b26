/*
 * Builds the Yakuza class under Character.Type.YAKUZA_GUY with an idle still, the first punch
 * frame, and a punch reaction, starting in idle.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class Yakuza : Character
    {
        public Yakuza() :base (Type.YAKUZA_GUY)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            reactions.Add(new Animation(Animation.Type.idle, "Characters/YakuzaGuy/punch/punch0001", default_pos));
            reactions.Add(new Animation(Animation.Type.punch, "Characters/YakuzaGuy/punch/punch", default_pos));
            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
