/*
 * Builds Midori's reactions, starting in idle, the first surprised frame. smile is reversible at
 * 24 fps with a (5, 10) vector; laughing is not reversible, so switching away from it replaces it
 * at once. ChangePosition uses (278, 30) on BAR_B and (304, 45) on BAR_C, otherwise (224, 128).
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class Midori : Character
    {
        public Midori() : base(Type.MIDORI)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            //by default, an animation is 24 fps, except if specifed
            reactions.Add(new Animation(Animation.Type.idle, "Characters/Midori/surprised/surprised0001", default_pos));
            reactions.Add(new Animation(Animation.Type.surprised, "Characters/Midori/surprised/surprised", default_pos));
            reactions.Add(new Animation(Animation.Type.creeped, "Characters/Midori/creeped/creeped", default_pos));
            reactions.Add(new Animation(Animation.Type.angry, "Characters/Midori/angry/angry", default_pos));
            reactions.Add(new Animation(Animation.Type.smile, "Characters/Midori/smiling/smiling", default_pos, true, 24, new Vector2(5, 10)));
            reactions.Add(new Animation(Animation.Type.laughing, "Characters/Midori/laughing/laughing", default_pos, false, 24));

            custom_pos.Add(new BackgroundPosition(Background.Type.BAR_B, new Vector2(278, 30)));
            custom_pos.Add(new BackgroundPosition(Background.Type.BAR_C, new Vector2(304, 45)));
            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
