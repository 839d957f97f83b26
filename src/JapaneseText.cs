/*
 * A caption in the game-over font that is drawn only while Japanese is the active language. It may
 * be added in any language and stays hidden otherwise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class JapaneseText : Text
    {
        public JapaneseText(ulong fire_at, ulong remove_at, string text)
            : base(fire_at, remove_at, text, Fonts.GameOverFont)
        {
            Globals.UniqueCharactersPerSpriteFont(Fonts.SubtitleFont, text);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (Globals.IsJapanese) 
                base.Draw(spriteBatch);
        }
    }
}
