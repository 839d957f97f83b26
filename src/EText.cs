/*
 * Holds one text event for a script: a title, a message, a colour, a font, a display time and a
 * language. Every constructor ends in the six-argument one. That constructor stores the values,
 * replaces title and message with their Clean() results, then checks them. Shorter constructors
 * default to white, the EText font, Int32.MaxValue milliseconds and English.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class EText : Event
    {
        public String title;
        public String message;
        public readonly Color color;
        public readonly SpriteFont font;
        public readonly int display_time; //time in milliseconds that this will be displayed for
        public readonly Event.Language language;
        /// <summary>
        /// Starts empty and is not set by any constructor here.
        /// </summary>
        public String ID = "";

		public EText(String title, String message, Color color, SpriteFont font, int display_time, Event.Language language) : base(Event.Type.Text)
        {
            this.title = title;
            this.message = message;
            this.color = color;
            this.font = font;
            this.display_time = display_time; //ms
			this.language = language;

            // Cleaning runs before the test, so the length limit applies to the cleaned text.
            RemoveNaughtyCharacters();
            CharacterTest();
        }
        public EText(String title, String message, Color color, SpriteFont font) : this(title, message, color, font, Int32.MaxValue, Event.Language.English)
        {
        }
        public EText(String title, String message) : this(title, message, Color.White, Fonts.ETextFont)
        {
        }
        public EText(String title, String message, int display_time) : this(title, message, Color.White, Fonts.ETextFont, display_time, Event.Language.English)
        {
        }
        public EText(String title, String message, SpriteFont font) : this(title, message, Color.White, font)
        {
        }
        public EText(String message) : this("", message, Color.White, Fonts.ETextFont)
        {
        }

        private void CharacterTest()
        {
            EText.TestTitle(title);
            EText.TestMessage(message);
        }

        private void RemoveNaughtyCharacters()
        {
            this.title = this.title.Clean();
            this.message = this.message.Clean();
        }

        protected static void TestMessage(String str) 
        { 
            // A message of 241 or more characters throws and the event is never built; exactly 240
            // is allowed.
            if (str.Length > 240)
            {
                throw (new Exception("This string is way too long!"));
            }
        }
        protected static void TestTitle(String str) 
        { 
        }
    }
}
