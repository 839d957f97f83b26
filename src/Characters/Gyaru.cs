/*
 * Builds the Gyaru's reactions at (224, 128) and ends in idle. Idle is the first angry frame used
 * as a still. The four-argument reactions use the defaults; headshake and laughing are marked not
 * reversible, so leaving them switches at once instead of playing backwards.
 */
using System;
using Microsoft.Xna.Framework;

namespace TokyoHosto.Characters
{
    public class Gyaru : Character
    {
        public Gyaru() : base (Type.GYARU)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;
            //by default, an animation is 24 fps, except if specifed
            reactions.Add(new Animation(Animation.Type.idle, "Characters/Gyaru/angry/angry0001", default_pos));
            reactions.Add(new Animation(Animation.Type.angry, "Characters/Gyaru/angry/angry", default_pos));
            reactions.Add(new Animation(Animation.Type.bored, "Characters/Gyaru/bored/bored", default_pos));
            reactions.Add(new Animation(Animation.Type.excited, "Characters/Gyaru/excited/excited", default_pos));
            reactions.Add(new Animation(Animation.Type.headshake, "Characters/Gyaru/headshake/headshake", default_pos, false, 24)); //noreverse, 24 fps
            // Also passes a Vector2 of (7, 5), which Animation receives alongside default_pos.
            reactions.Add(new Animation(Animation.Type.laughing, "Characters/Gyaru/laughing/laughing", default_pos, false, 24, new Vector2(7, 5)));
            ChangeEmotion(Animation.Type.idle);
        }
    }
}
