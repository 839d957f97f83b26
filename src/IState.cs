/*
 * Contract for a game state that is entered, updated and drawn with game time, then exited.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public interface IState
    {
        void Enter();
        void Exit();
        void Update( GameTime gameTime );
        void Draw( GameTime gameTime );
    }
}
