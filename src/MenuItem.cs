/*
 * One menu entry with English and Japanese labels: it measures and draws whichever label matches
 * the current language in Globals, and registers its Japanese characters with its font when it is
 * created.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace TokyoHosto
{
    public class MenuItem
    {
        public enum Type
        {
            none,
            new_game,
            controls,
            continue_game,
            resume,
            what_is_a_host,
            buy,
            exit,
            unpause,
        }

        public Type type;
        /// <summary>
        /// Menu navigation skips hidden items, and hidden items get no row in CydebexMenu's layout.
        /// </summary>
        public bool visible;

        private SpriteFont font;
        private string text, text_ja;

        public MenuItem(string text, string text_ja, Type type, SpriteFont font)
        {
            this.text = text;
            this.text_ja = text_ja;
            this.type = type;
            this.visible = true;
            this.font = font;

            Globals.UniqueCharactersPerSpriteFont(font, text_ja);
        }

        public Vector2 MeasureText
        {
            get
            {
                // Any language other than English or Japanese throws here, while Draw simply draws
                // nothing for it.
                if (Globals.IsEnglish)
                    return font.MeasureString(text);
                else if (Globals.IsJapanese)
                    return font.MeasureString(text_ja);
                else
                    throw new Exception("Language not supported!");
            }
        }

        /// <summary>
        /// Always measures the Japanese label, whatever language is set.
        /// </summary>
        public Vector2 MeasureTextJA
        {
            get { return font.MeasureString(text_ja); }
        }

        public void Draw(SpriteBatch spriteBatch, bool IsSelected, Vector2 position)
        {
            if (!visible)
                return;

            if (Globals.IsEnglish)
                spriteBatch.DrawString(font, text, position, new Color(248, 195, 1));
            else if (Globals.IsJapanese)
                spriteBatch.DrawString(font, text_ja, position, new Color(248, 195, 1));
        }
    }
}
