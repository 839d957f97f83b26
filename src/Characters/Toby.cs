/*
 * Builds Toby's reactions, starting in idle, the first surprised frame. All reactions except idle,
 * pre_milk and milk are reversible. The reversible ones also pass a Vector2, mostly (-42, 0).
 * idle_shirtless is frame 22 of the milk set and pre_milk is frame 1, so both act as stills around
 * the milk reaction. Only the BAR_B backdrop moves him, to (238, -10); every other backdrop keeps
 * (224, 128).
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    //contains the animations for the various reagctions Toby has
    public class Toby : Character
    {
        public Toby() : base(Type.TOBY)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            //by default, an animation is 24 fps, except if specifed
            reactions.Add(new Animation(Animation.Type.idle, "Characters/Toby/surprised/surprised0001", default_pos));
            reactions.Add(new Animation(Animation.Type.happy, "Characters/Toby/happy/happy", default_pos, true, 24, new Vector2(-95, 0)));
            // surprised passes (0, 0) explicitly, while idle uses the shorter constructor.
            reactions.Add(new Animation(Animation.Type.surprised, "Characters/Toby/surprised/surprised", default_pos, true, 24, new Vector2(0, 0)));
            reactions.Add(new Animation(Animation.Type.sneaky, "Characters/Toby/acting_sneaky/acting_sneaky", default_pos, true, 24, new Vector2(-42, 0)));
            reactions.Add(new Animation(Animation.Type.excited, "Characters/Toby/excited/excited", default_pos, true, 24, new Vector2(-85, 0)));
            reactions.Add(new Animation(Animation.Type.angry, "Characters/Toby/angry/angry", default_pos, true, 24, new Vector2(38, 0)));
            reactions.Add(new Animation(Animation.Type.thinking, "Characters/Toby/thinking/thinking", default_pos, true, 24, new Vector2(-42, 0)));
            reactions.Add(new Animation(Animation.Type.bored, "Characters/Toby/bored/bored", default_pos, true, 24, new Vector2(-42, 0)));
            reactions.Add(new Animation(Animation.Type.idle_shirtless, "Characters/Toby/milk/milk0022", default_pos, true, 24, new Vector2(-42, 0)));
            reactions.Add(new Animation(Animation.Type.pre_milk, "Characters/Toby/milk/milk0001", default_pos, false, 24, new Vector2(-42, 0)));
            reactions.Add(new Animation(Animation.Type.milk, "Characters/Toby/milk/milk", default_pos, false, 24, new Vector2(-42, 0)));
            reactions.Add(new Animation(Animation.Type.sneakysmile, "Characters/Toby/sneakysmile/sneakysmile", default_pos, true, 24, new Vector2(-42, 0)));
            custom_pos.Add(new BackgroundPosition(Background.Type.BAR_B, new Vector2(238, -10)));
            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
