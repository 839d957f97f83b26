/*
 * Shows a Yes/No content warning through the Guide message box and acts on the answer: Yes moves
 * to the menu state and No exits the game. The state is left only from the message box callback,
 * so if the Guide throws, as the catch allows for, the game stays here.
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
    public class LanguageWarningState : IState
    {
        private IAsyncResult result;
        private Game1 game;
        private bool shown_messagebox;

        public LanguageWarningState(Game1 game)
        {
            this.game = game;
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
            try
            {
                // IsVisible keeps a second box from opening while one is up. shown_messagebox is
                // set only on Yes, so a box closed without a choice opens again on the next
                // update.
                if (!Guide.IsVisible && !shown_messagebox)
                {
                    string[] msgbox_options = new string[] { "Yes", "No" };
                    result = Guide.BeginShowMessageBox("Attention",
                                                       "This game contains sexual references references. Do you wish to continue?",
                                                       msgbox_options, 0,
                                                       MessageBoxIcon.Warning,
                                                       new AsyncCallback(complete_language_warning),
                                                       null);                    
                }
            }
            catch
            {
                // This error is thrown when no Guide is available,
                // as is the case when we're on a PC
            }
        }

        public void Draw(GameTime gameTime)
        {
        }
        #endregion

        private void complete_language_warning(IAsyncResult result)
        {
            int? choice = Guide.EndShowMessageBox(result);

            // A null choice, from a cancelled box, leaves both the flag and the state unchanged.
            if (choice == 0)
            {
                shown_messagebox = true;
                Game1.current_state = Game1.menu_state;
            }
            else if (choice == 1)
            {
                game.Exit();
            }
        }
    }
}
