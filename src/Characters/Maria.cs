/*
 * Builds Maria's reactions under Character.Type.AV_GIRL, starting in idle, the first angry frame.
 * laughing and ripoff are not reversible; laughing also passes (-8, -3). ChangePosition uses (254,
 * 26) on BAR_B and (279, 33) on BAR_C, and (224, 128) elsewhere.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class Maria : Character
    {
        public Maria() : base(Type.AV_GIRL)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;

            //by default, an animation is 24 fps, except if specifed
            reactions.Add(new Animation(Animation.Type.idle, "Characters/Maria/angry/angry0001", default_pos));
            reactions.Add(new Animation(Animation.Type.angry, "Characters/Maria/angry/angry", default_pos));
            reactions.Add(new Animation(Animation.Type.sexy, "Characters/Maria/sexy/sexy", default_pos));
            reactions.Add(new Animation(Animation.Type.confused, "Characters/Maria/confused/confused", default_pos));
            reactions.Add(new Animation(Animation.Type.laughing, "Characters/Maria/laughing/laughing", default_pos, false, 24, new Vector2(-8, -3)));
            reactions.Add(new Animation(Animation.Type.ripoff, "Characters/Maria/ripoff/ripoff", default_pos, false, 24));

            custom_pos.Add(new BackgroundPosition(Background.Type.BAR_B, new Vector2(254, 26)));
            custom_pos.Add(new BackgroundPosition(Background.Type.BAR_C, new Vector2(279, 33)));
            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
