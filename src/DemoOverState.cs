/*
 * Shows a centered "demo over" screen and routes the player from it. The constructor measures the
 * English or Japanese prompt once with the victory font and stores its centered position, and Draw
 * writes the same prompt at that spot. Update polls input each frame: confirm asks to buy, B
 * returns to the menu and Back quits. As soon as the game is no longer a trial, Update moves on to
 * the next scene and the briefing state. msgbox_complete maps a three-button message box result
 * onto the same actions.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace TokyoHosto
{
    public class DemoOverState : IState
    {
        private const String PROMPT = "DEMO OVER";
        private const String JP_PROMPT = "デモ終了";

        private SpriteBatch spriteBatch;
        private Vector2 position;
        private SpriteFont font;
        private Game1 game;
        private String[] options = new String[] { "Buy game", "Return to main menu", "Exit game" };

        public DemoOverState(SpriteBatch spriteBatch, Game1 game)
        {
            this.spriteBatch = spriteBatch;
            this.font = Fonts.VictoryFont;
            this.game = game;
            // Registers the Japanese prompt's characters with the font before anything is
            // measured.
            Globals.UniqueCharactersPerSpriteFont(this.font, JP_PROMPT);
            // Any exception while measuring is swallowed, leaving any coordinate not yet set at 0.
            try
            {
                if (Globals.IsEnglish)
                {
                    // Centering example: a 1280-wide viewport and a 400-wide string give X = (1280
                    // - 400) / 2 = 440.
                    this.position.X = (Globals.viewport.Width - font.MeasureString(PROMPT).X) / 2;
                    this.position.Y = (Globals.viewport.Height - font.MeasureString(PROMPT).Y) / 2;
                }
                else if (Globals.IsJapanese)
                {
                    this.position.X = (Globals.viewport.Width - font.MeasureString(JP_PROMPT).X) / 2;
                    this.position.Y = (Globals.viewport.Height - font.MeasureString(JP_PROMPT).Y) / 2;
                }
            }
            catch { }
        }

        public void Enter()
        {
        }

        public void Exit() { }

        public void Update(GameTime gameTime)
        {
            // The checks below are independent, so more than one can act in the same frame.
            if (Controls.pressed_once(Keys.Enter) || Controls.touched_once() || Controls.pressed_once(Buttons.A))
            {
                Globals.BuyGame();
            }
            // Checked every frame, not only after a buy, so a purchase that completes later still
            // moves the player on from this screen.
            if (!Globals.IsTrial())
            {
                SceneManager.NextScene();
                Game1.current_state = Game1.briefing_state;
            }
            if (Controls.pressed_once(Buttons.B))
            {
                Game1.current_state = Game1.menu_state;
            }
            if (Controls.PressedBack())
            {
                this.game.Exit();
            }
        }

        public void Draw(GameTime gameTime)
        {
            // Draws nothing when neither language flag is set; the caller must already have begun
            // spriteBatch.
            if (Globals.IsEnglish)
            {
                spriteBatch.DrawString(font, PROMPT, position, Color.White);
            }
            else if (Globals.IsJapanese)
            {
                spriteBatch.DrawString(font, JP_PROMPT, position, Color.White);
            }
        }

        private void msgbox_complete(IAsyncResult result)
        {
            // Button index 0, 1 and 2 match the order of options; a null result does nothing.
            int? results = Guide.EndShowMessageBox(result);
            if (results == 0)
            {
                Globals.BuyGame();
            }
            else if (results == 1)
            {
                Game1.current_state = Game1.menu_state;
            }
            else if (results == 2)
            {
                this.game.Exit();
            }
        }
    }
}
