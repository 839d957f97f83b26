/*
 * Builds Taisei's reactions, starting in idle. idle and idle_shirtless load the same first angry
 * frame as separate entries. excited is reversible with (-112, 0); shocked is not reversible and
 * passes Vector2.Zero. There are no custom positions.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto.Characters
{
    public class Taisei : Character
    {
        public Taisei() : base(Type.TAISEI)
        {
            default_pos = new Vector2();
            default_pos.X = 224;
            default_pos.Y = 128;

            reactions.Add(new Animation(Animation.Type.idle, "Characters/Taisei/angry/angry0001", default_pos));
            reactions.Add(new Animation(Animation.Type.idle_shirtless, "Characters/Taisei/angry/angry0001", default_pos));
            reactions.Add(new Animation(Animation.Type.angry, "Characters/Taisei/angry/angry", default_pos));
            reactions.Add(new Animation(Animation.Type.excited, "Characters/Taisei/excited/excited", default_pos, true, 24, new Vector2(-112, 0)));
            reactions.Add(new Animation(Animation.Type.shocked, "Characters/Taisei/shocked/shocked", default_pos, false, 24, Vector2.Zero));
            reactions.Add(new Animation(Animation.Type.arrogant, "Characters/Taisei/arrogant/arrogant", default_pos));
            this.ChangeEmotion(Animation.Type.idle);
        }
    }
}
