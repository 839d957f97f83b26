/*
 * Shows the continue prompt as a Text caption in the game-over font, picking the string from the
 * current language flag. Japanese is checked before English, and if neither flag is set,
 * construction throws.
 */
using System;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class ComicPrompt : Text
    {
        public ComicPrompt(ulong fire_at, ulong remove_at)
            : base(fire_at, remove_at, FigureOutMessage(), Fonts.GameOverFont)
        {

        }

        private static string FigureOutMessage()
        {
            if (Globals.IsJapanese)
            {
                return "Enterボタンで再スタート";
            }

            if (Globals.IsEnglish)
            {
                return "Press Enter to continue";
            }

            throw new Exception("Language not supported");
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
