/*
 * Pause screen: entering it starts the menu music and pauses the other game audio. Escape or Back
 * resumes gameplay, and PressedBack returns to whichever screen was active before.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    public class PauseMenuState : MenuState
    {
        public PauseMenuState(Game1 game1, SpriteBatch spriteBatch)
            : base(game1, spriteBatch)
        {
            menu = new PauseMenu();
        }

        public override void Enter()
        {
            base.Enter();
            Globals.PauseAudio();

        }

        public override void Exit()
        {
            base.Exit();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            if(Controls.pressed_once(Keys.Escape) || Controls.pressed_once(Buttons.Back)){
                Game1.current_state = Game1.gameplay_state;
            }
            if (Controls.PressedBack())
            {
                // Game1's current_state setter keeps previous_state up to date, so this returns to
                // the screen that opened the pause menu.
                Game1.current_state = Game1.previous_state;
            }
        }
    }
}
