/*
 * Counts updates from Enter and fades a black overlay in over the logo from update 150. It moves
 * to the menu after update 240, or sooner on Enter, A or a touch, and Back exits the game.
 */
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
    public class LogoState : IState
    {
        SpriteBatch spriteBatch;

        Texture2D white_dot;

        const int start_fade_out = 150;
        const int complete_fade_out = 210;
        const int leave_state = 240;

        int count = 0;
        float alpha_val = 0.0f;

        Game1 game;

        /// <summary>
        /// Built in a field initialiser, so Globals content must be ready before a LogoState is
        /// constructed.
        /// </summary>
        GameObject go_logo = new GameObject(
                "logo",
                new Rectangle(0, 0, 1024, 800),
                new Rectangle(160, 70, 640, 500));

        public LogoState(SpriteBatch spriteBatch, Game1 game)
        {
            this.spriteBatch = spriteBatch;
            this.game = game;
            this.white_dot = Globals.Load("white_dot");
        }

        #region game loop interface implementation

        public void Enter()
        {
            count = 0;
            alpha_val = 0.0f;
        }

        public void Exit()
        {
        }

        #endregion

        #region game logic implementation

        public void Update(GameTime gameTime)
        {
            ++count;
            if (count > start_fade_out)
            {
                // Lerp does not clamp: update 180 gives 0.5, update 210 gives 1.0, and update 240
                // gives 1.5.
                alpha_val = MathHelper.Lerp(0.0f, 1.0f, (count - start_fade_out) / 60.0f);
            }

            // Move on to next state
            if (Controls.pressed_once(Keys.Enter) ||
                Controls.pressed_once(Buttons.A) ||
                Controls.touched_once() ||
                count > leave_state)
            {
                // The capability flags are reset just before the menu takes over.
                Globals.GetCapabilities();
                Game1.current_state = Game1.menu_state;
            }

            // This is checked after the menu switch, so Back pressed in the same frame as the
            // switch still exits.
            if (Controls.PressedBack())
            {
                game.Exit();
            }
        }

        public void Draw(GameTime gameTime)
        {
            // The order matters: black fill first, then the logo, then the fading overlay on top.
            spriteBatch.Draw(white_dot, Globals.viewport, Color.Black);
            go_logo.Draw(spriteBatch);
            spriteBatch.Draw(white_dot, Globals.viewport, Color.Black * alpha_val);
        }

        #endregion
    }
}
