/*
 * Shows a centred closing message above a second centred line, then waits for input. Escape quits
 * and Enter goes back to the menu state. Start or A opens a Guide message box whose callback
 * either returns to the menu or exits the game. The text is laid out once in the constructor,
 * using the language setting and viewport size at that moment; Enter and Exit do nothing.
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
    public class GameOverState : IState
    {
        private const string GAMEOVER = "Thanks for playing!";
        private const string JP_GAMEOVER = "ありがとうございました！";
        private const string ADDRESS = "EXAMPLESTUDIO.EXAMPLE";

        private const string PROMPT = "What would you like to do?";

        private SpriteBatch spriteBatch;
        private Vector2 position;
        private Game1 game;
        private WrappedText game_over;
        private WrappedText web_address;
        private Texture2D background;
        private Texture2D menu_background;

        private string[] msgbox_options = new string[] { "Return to main menu", 
                                                         "Quit game" };
        private IAsyncResult result;

        public GameOverState(SpriteBatch spriteBatch, 
                             Game1 game)
        {
            this.spriteBatch = spriteBatch;
            this.game = game;

            InitialiseDisplayText();
        }

        /// <summary>
        /// Globals.language must be English or Japanese before this runs, because game_over is read
        /// right after the branch.
        /// </summary>
        private void InitialiseDisplayText()
        {
            // Both of these are set so that a "center" method
            // can properly be called on them (that both run
            // off the boundaries of the WrappedText member)
            if (Globals.IsEnglish)
            {
                game_over = new WrappedText(Fonts.GameOverFont, GAMEOVER,
                                            Globals.viewport.Width);
            }
            else if (Globals.IsJapanese)
            {
                game_over = new WrappedText(Fonts.GameOverFont, JP_GAMEOVER,
                                            Globals.viewport.Width);
            }

            web_address = new WrappedText(Fonts.GameOverFont, ADDRESS,
                                          Globals.viewport.Width);
            // The combined height lets both lines be centred vertically as one block.
            int total_height = game_over.boundary.Height + web_address.boundary.Height;

            Vector2 tmp;
            // The width is cast to int, so the halving is integer division; for example, a
            // viewport 800 wide and text 301 wide give X = 249.
            tmp.X = (Globals.viewport.Width -
                     (int)game_over.GetTextDimensions().X) / 2;
            // For example, a viewport 600 high and a combined height of 100 put the first line's
            // top at Y = 250.
            tmp.Y = (Globals.viewport.Height - total_height) / 2;

            game_over.SetPositions(tmp);

            tmp.X = (Globals.viewport.Width -
                     (int)web_address.GetTextDimensions().X) / 2;
            tmp.Y += game_over.boundary.Height;

            web_address.SetPositions(tmp);
        }

        /// <summary>
        /// Guide calls this when the message box closes. Indexes 0 and 1 follow the order of
        /// msgbox_options, and a null result, as from a cancelled box, leaves the state unchanged.
        /// </summary>
        private void msgbox_complete(IAsyncResult result)
        {
            int? option_selected = Guide.EndShowMessageBox(result);

            if (option_selected == 0)
            {
                Game1.current_state = Game1.menu_state;
            }
            else if (option_selected == 1)
            {
                game.Exit();
            }
        }

        #region interface implementation

        public void Enter()
        {
        }

        public void Exit()
        {
        }

        #endregion

        #region game state implementation

        public void Update(GameTime gameTime)
        {
            // The three checks are independent, so keys pressed in the same frame can each take
            // effect.
            if (Controls.pressed_once(Keys.Escape))
            {
                game.Exit();
            }

            if (Controls.pressed_once(Keys.Enter))
            {
                Game1.current_state = Game1.menu_state;
            }

            if (Controls.pressed_once(Buttons.Start) || 
                Controls.pressed_once(Buttons.A))
            {
                // Button index 0, "Return to main menu", is the default choice.
                result = Guide.BeginShowMessageBox("Attention", PROMPT,
                                                   msgbox_options, 0,
                                                   MessageBoxIcon.Warning,
                                                   new AsyncCallback(msgbox_complete),
                                                   null);
            }
        }

        public void Draw(GameTime gameTime)
        {
            // Both draws rely on the caller having already begun the shared spriteBatch.
            game_over.Draw(spriteBatch);
            web_address.Draw(spriteBatch);
        }

        #endregion
    }
}
