/*
 * Builds Kimster's reactions, whose frames live under the Amily content folder, and starts in
 * idle, the first smiling frame. blow_kiss and onedrink are reversible; onedrink, vomit and
 * idle_sick run at 18 fps. Several reactions carry an extra Vector2 passed to Animation. On BAR_B
 * and BAR_C backdrops ChangePosition moves every reaction to the listed positions; other backdrops
 * keep (224, 128).
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class Kimster : Character
    {
        public Kimster() : base(Type.KIMSTER)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;

            reactions.Add(new Animation(Animation.Type.idle, "Characters/Amily/smiling/smilinig0001", default_pos));
            reactions.Add(new Animation(Animation.Type.smile, "Characters/Amily/smiling/smilinig", default_pos));
            reactions.Add(new Animation(Animation.Type.frowning, "Characters/Amily/frowning/frowning", default_pos));
            reactions.Add(new Animation(Animation.Type.blow_kiss, "Characters/Amily/blow_kiss/blow_kiss", default_pos, true, 24, new Vector2(0, 5)));
            reactions.Add(new Animation(Animation.Type.onedrink, "Characters/Amily/onedrink/onedrink", default_pos, true, 18));
            reactions.Add(new Animation(Animation.Type.bored, "Characters/Amily/bored/bored", default_pos));
            reactions.Add(new Animation(Animation.Type.vomit, "Characters/Amily/vomit/vomit", default_pos, false, 18, new Vector2(75, -6)));
            reactions.Add(new Animation(Animation.Type.excited, "Characters/Amily/excited/excited", default_pos));
            reactions.Add(new Animation(Animation.Type.terrified, "Characters/Amily/terrified/terrified", default_pos));
            reactions.Add(new Animation(Animation.Type.twodrinks, "Characters/Amily/twodrinks/twodrinks", default_pos, false, 24, new Vector2(68, 0)));
            // idle_sick is the first vomit frame with the same 18 fps and (75, -6) vector as
            // vomit, so it is a still at the start of that reaction.
            reactions.Add(new Animation(Animation.Type.idle_sick, "Characters/Amily/vomit/vomit0001", default_pos, false, 18, new Vector2(75, -6)));

            custom_pos.Add(new BackgroundPosition(Background.Type.BAR_B, new Vector2(250, 40)));
            custom_pos.Add(new BackgroundPosition(Background.Type.BAR_C, new Vector2(283, 60)));
            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
