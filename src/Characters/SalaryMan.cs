/*
 * Builds the salary man's reactions, starting in idle, the first offended frame. yawn and maskoff
 * are not reversible and pass the vectors (7, 0) and (-106, 0). ChangePosition uses (254, 18) on
 * BAR_B and (250, 50) on BAR_C, otherwise (224, 128).
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class SalaryMan : Character
    {
        public SalaryMan() : base(Type.SALARY_MAN)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;

            reactions.Add(new Animation(Animation.Type.idle, "Characters/SalaryMan/offended/offended0001", default_pos));
            reactions.Add(new Animation(Animation.Type.offended, "Characters/SalaryMan/offended/offended", default_pos));
            reactions.Add(new Animation(Animation.Type.yawn, "Characters/SalaryMan/yawn/yawn", default_pos, false, 24, new Vector2(7, 0)));
            reactions.Add(new Animation(Animation.Type.maskoff, "Characters/SalaryMan/maskoff/maskoff", default_pos, false, 24, new Vector2(-106, 0)));
            reactions.Add(new Animation(Animation.Type.excited, "Characters/SalaryMan/excited/excited", default_pos));
            
            custom_pos.Add(new BackgroundPosition(Background.Type.BAR_B, new Vector2(254, 18)));
            custom_pos.Add(new BackgroundPosition(Background.Type.BAR_C, new Vector2(250, 50)));

            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
