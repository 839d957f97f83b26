/*
 * Extension that reports whether a player can buy the game; it always returns false.
 */
using Microsoft.Xna.Framework;

namespace TokyoHosto
{
    public static class PlayerIndexExtensions
    {
        public static bool can_buy_game(this PlayerIndex player)
        {
            return false;
        }
    }
}
