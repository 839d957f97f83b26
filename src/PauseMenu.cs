/*
 * Pause-screen menu with Resume, Buy Game and Exit; MenuState shows Buy Game only in trial mode
 * and hides it otherwise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace TokyoHosto
{
    public class PauseMenu : CydebexMenu
    {
        public PauseMenu() : base()
        {
            Add(new MenuItem("Resume", "再開",
                MenuItem.Type.resume, Fonts.MenuFont));
            Add(new MenuItem("Buy Game", "ゲームを買う",
                MenuItem.Type.buy, Fonts.MenuFont));
            Add(new MenuItem("Exit", "やめる",
                MenuItem.Type.exit, Fonts.MenuFont));
        }
    }
}
