/*
 * Enters the cutscene state with the credits on every update; it never changes Game1.current_state
 * itself and draws nothing.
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
    public class JumpToCreditsState : IState
    {
        public JumpToCreditsState()
        {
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
            // Enter is repeated on every update for as long as this state stays current.
            Game1.cutscene_state.Enter(Game1.credits);
        }

        public void Draw(GameTime gameTime)
        {
        }

        #endregion
    }
}
