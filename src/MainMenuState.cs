/*
 * Title-screen state that shows Continue only when a save exists and returns to the press-start
 * screen on Escape or Back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TokyoHosto
{
    public class MainMenuState : MenuState
    {
        public MainMenuState(Game1 game1, SpriteBatch spriteBatch)
            : base(game1, spriteBatch)
        {
            menu = new MainMenu();
        }

        public override void Enter()
        {
            base.Enter();

            if (Globals.save_game.Exists)
                menu.MakeVisible(MenuItem.Type.continue_game);
            else
                menu.MakeInvisible(MenuItem.Type.continue_game);

            // Called after the visibility change, so that the initial selection skips a hidden
            // Continue and the cursor goes back to its start position.
            menu.Initialise();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            if (Controls.pressed_once(Keys.Escape) || Controls.pressed_once(Buttons.Back))
            {
                Game1.current_state = Game1.pressstart_state;
            }
            
        }
    }
}
