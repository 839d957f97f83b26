/*
 * Menu subclass whose constructor creates a two-slot options array and leaves it unfilled.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto {
    public class StageClearedMenu : Menu {
        public StageClearedMenu( SpriteFont spriteFont ) {
            options = new MenuItem[2];
        }
    }
}
