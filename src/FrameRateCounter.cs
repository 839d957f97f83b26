/*
 * Counts the frames drawn in each second of game time and draws that count in the top-left corner
 * with a one-pixel shadow. Update adds up each tick's elapsed time. Once more than a second has
 * gathered, it publishes the frames that Draw counted during that span and starts counting again,
 * so the number shown is up to a second old.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace TokyoHosto
{
    class FrameRateCounter : DrawableGameComponent
    {
        ContentManager content;
        SpriteBatch spriteBatch;
        SpriteFont spriteFont;

        int framerate = 0;
        int framecounter = 0;

        TimeSpan elapsedTime = TimeSpan.Zero;

        public FrameRateCounter(Game game)
            : base(game)
        {
            content = game.Content;
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            spriteFont = content.Load<SpriteFont>("Moire22");
        }

        protected override void UnloadContent()
        {
            // Unloads everything loaded through the game's shared ContentManager, not only this
            // component's font.
            content.Unload();
        }

        public override void Update(GameTime gameTime)
        {
            elapsedTime += gameTime.ElapsedGameTime;

            if (elapsedTime > TimeSpan.FromSeconds(1))
            {
                // Taking off one second instead of zeroing keeps the leftover, so the windows
                // don't drift; for example, 1.016 s gathered leaves 0.016 s toward the next
                // second.
                elapsedTime -= TimeSpan.FromSeconds(1);
                framerate = framecounter;
                framecounter = 0;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            framecounter++;

            string fps = string.Format("fps: {0}", framerate);

            spriteBatch.Begin();
            // The black copy, one pixel down and right, is drawn first so that the white text
            // lands over it as a shadow.
            spriteBatch.DrawString(spriteFont, fps, new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(spriteFont, fps, new Vector2(0, 0), Color.White);
            spriteBatch.End();
        }
    }
}
