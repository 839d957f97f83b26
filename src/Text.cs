/*
 * Shows an orange caption that is wrapped to the title-safe width, with each line centred and the
 * last line resting on the bottom edge of the title-safe area. The constructor does the wrapping
 * and placing once, and Draw only replays the results. ComicPrompt and JapaneseText build on this
 * class with fixed fonts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class Text : Cue
    {
        string text;
        List<string> lines;
        List<Vector2> pos;
        SpriteFont font;

        public Text(ulong fire_at, ulong remove_at, string text, SpriteFont font)
            : base(fire_at, remove_at, 1000, Cue.Type.Text)
        {
            this.text = text;
            this.font = font;

            // Runs with the font and the full text before any line is measured.
            Globals.UniqueCharactersPerSpriteFont(font, text);

            lines = WrapText(font, text);
            pos = set_positions(lines, font);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                spriteBatch.DrawString(font, lines[i], pos[i], Color.Orange);
            }
        }

        private List<Vector2> set_positions(List<string> lines, SpriteFont font)
        {
            List<Vector2> return_positions = new List<Vector2>(lines.Count);
            for (int i = 0; i < lines.Count; i++)
            {
                Vector2 p = new Vector2();
                p.X = ( Globals.viewport.Width - font.MeasureString(lines[i]).X) / 2;
                p.Y = Globals.title_safe_rect.Bottom - font.MeasureString(lines[i]).Y * (lines.Count - i);
                return_positions.Add(p);
            }
            return return_positions;
        }

        /// <summary>
        /// Wraps greedily. The first word starts the first line. A word joins the current line,
        /// with a space before it, while the measured width stays within the title-safe width.
        /// Otherwise the current line is emitted and the word starts a new one.
        /// </summary>
        private List<string> WrapText(SpriteFont font, string text)
        {
            List<string> return_val = new List<string>();
            string[] arr = text.Split(' ');
            string total_str = "";
            int viewport_width = Globals.title_safe_rect.Width;
            foreach (string word in arr)
            {
                if (total_str == "")
                    total_str = word;
                else if (font.MeasureString(total_str + " " + word).X <= viewport_width)
                    total_str = total_str + " " + word;
                else
                {
                    return_val.Add(total_str);
                    total_str = word;
                }
            }
            // Flushes the words still pending when the loop ends.
            if (!String.IsNullOrEmpty(total_str))
            {
                return_val.Add(total_str);
            }
            return return_val;
        }
    }
}
