/*
 * A separate Game built around a caught exception that shows a fixed crash message on a black
 * 1280x720 screen. The constructor's Output writes the exception to a crash log file in the
 * working directory, whose name the third line shows. LoadContent loads the Moire18 font and the
 * sprite batch, and Draw prints three lines of text. Back on player one's gamepad exits.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
/*
 * This class is called when the game crashed
 * If the game crashes, we'll show show this screen
 * so the user can send the crash log of to us
 */
namespace TokyoHosto
{ 
    public class CrashDebugGame : Game
    {
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        private SpriteFont font;
        private readonly Exception exception;
        string filename;

        public CrashDebugGame(Exception exception)
            : base()
        {
            this.exception = exception;
            this.graphics = new GraphicsDeviceManager(this);
            this.Content.RootDirectory = "Content";

            graphics.PreferredBackBufferHeight = 720;
            graphics.PreferredBackBufferWidth = 1280;
            
            Output();
        }

        
        private void Output()
        {
            filename = string.Format("crash_log_{0:yyyyMMdd_HHmmss}.txt", DateTime.Now);
            System.IO.File.WriteAllText(filename, exception.ToString());
        }

        protected override void LoadContent()
        {
            font = Content.Load<SpriteFont>("Moire18");
            spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        protected override void Update(GameTime gameTime)
        {
            // Only player one's gamepad is polled; keyboard input does not close this screen.
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                Exit();

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin();
            //Some text telling them about the crash log
            spriteBatch.DrawString(font, "**** CRASH LOG ****", new Vector2(50, 100), Color.White);
            spriteBatch.DrawString(font, "The game has crahsed. Please send the crash log to support@studio.example", new Vector2(50, 130), Color.White);
            spriteBatch.DrawString(font, filename ?? string.Empty, new Vector2(50, 160), Color.White);
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
