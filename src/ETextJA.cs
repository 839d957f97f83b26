/*
 * Builds EText events marked Japanese. Every constructor chains to the base constructor with
 * Event.Language.Japanese. The shorter constructors default to white, the Moire18Japanese font and
 * Int32.MaxValue milliseconds.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
	public class ETextJA : EText
    {
        public ETextJA(String title, String message, Color color, SpriteFont font, int display_time) : base(title, message, color, font, display_time, Event.Language.Japanese)
        {
        }
        public ETextJA(String title, String message, Color color, SpriteFont font) : this(title, message, color, font, Int32.MaxValue)
        {
        }
        public ETextJA(String title, String message) : this(title, message, Color.White, Fonts.Moire18Japanese)
        {
        }
        public ETextJA(String title, String message, int display_time) : this(title, message, Color.White, Fonts.Moire18Japanese, display_time)
        {
        }
        public ETextJA(String title, String message, SpriteFont font) : this(title, message, Color.White, font)
        {
        }
        /// <summary>
        /// The title defaults to an empty string, as in EText.
        /// </summary>
        public ETextJA(String message) : this("", message, Color.White, Fonts.Moire18Japanese)
        {
        }
    }
}
