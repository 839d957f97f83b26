/*
 * Builds the title-screen menu: five items with English and Japanese labels, whose order here sets
 * both their drawn row order and their up/down navigation order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace TokyoHosto
{
    public class MainMenu : CydebexMenu
    {
        public MainMenu() : base()
        {
            // Continue comes first, and MainMenuState hides it when no save exists; Initialise
            // then selects New Game instead.
            Add(new MenuItem("Continue", "続ける",
                MenuItem.Type.continue_game, Fonts.MenuFont));
            Add(new MenuItem("New Game", "新しいゲーム",
                MenuItem.Type.new_game, Fonts.MenuFont));
            Add(new MenuItem("What is a host?", "ホストって何？",
                MenuItem.Type.what_is_a_host, Fonts.MenuFont));
            Add(new MenuItem("Buy Game", "ゲームを買う",
                MenuItem.Type.buy, Fonts.MenuFont));
            Add(new MenuItem("Exit", "やめる",
                MenuItem.Type.exit, Fonts.MenuFont));
        }
    }
}
