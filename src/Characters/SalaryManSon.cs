/*
 * Builds a guest under Character.Type.SATORO_PROST from the Satoro folders, starting in idle, the
 * first punch frame. angry is reversible with (14, 0); laughing is not reversible, with (-24, 0).
 * With no custom_pos entries, every backdrop uses (224, 128).
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class SalaryManSon : Character
    {
        public SalaryManSon() : base(Type.SATORO_PROST)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            
            reactions.Add(new Animation(Animation.Type.idle, "Characters/Satoro/punch/punch0001", default_pos));
            reactions.Add(new Animation(Animation.Type.punch, "Characters/Satoro/punch/punch", default_pos));
            reactions.Add(new Animation(Animation.Type.angry, "Characters/Satoro/angry/angry", default_pos, true, 24, new Vector2(14, 0)));
            reactions.Add(new Animation(Animation.Type.confused, "Characters/Satoro/confused/confused", default_pos));
            reactions.Add(new Animation(Animation.Type.thinking, "Characters/Satoro/thinking/thinking", default_pos));
            reactions.Add(new Animation(Animation.Type.laughing, "Characters/Satoro/laughing/laughing", default_pos, false, 24, new Vector2(-24, 0)));

            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
