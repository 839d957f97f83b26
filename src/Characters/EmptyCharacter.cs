/*
 * A Type.NONE character with no reactions whose Draw and Update do nothing, so it can fill a
 * character slot and show nothing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto.Characters
{
    //Empty character is there to make the code clean
    //No need for null checks, as one is there but doesn't show up
    public class EmptyCharacter : Character
    {
        public EmptyCharacter() : base(Type.NONE)
        {
            
        }
        public override void Draw(SpriteBatch spriteBatch) { }
        public override void Update(GameTime gameTime) { }
    }
}
