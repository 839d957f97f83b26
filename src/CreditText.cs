/*
 * Builds one credits card: a copy of the given lines, each centred across the viewport, with the
 * block centred vertically, drawn in white in the briefing font. All positions are worked out once
 * in the constructor, so Draw only replays them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace TokyoHosto
{
    public class CreditText : Cue
    {
        List<string> text;
        List<Vector2> positions;
        SpriteFont font;

        public CreditText(ulong fire_at, ulong remove_at, List<string> text)
            : base(fire_at, remove_at, 1000, Cue.Type.CreditText)
        {
            int count = text.Count;
            // The copy lets a caller clear and refill the same list for the next card without
            // changing this one.
            this.text = new List<string>(count);
            this.positions = new List<Vector2>(count);
            this.font = Fonts.BriefingFont;

            // copy the list
            foreach (string line in text)
            {
                this.text.Add(line);
            }

            try
            {
                // The block height assumes every line is as tall as the first. For example, 3
                // lines of height 40 on a 720-high viewport give a height of 120, so the top is
                // (720 - 120) / 2 = 300.
                int total_height = (int)(font.MeasureString(text[0]).Y * count);
                int left_border = (Globals.viewport.Height - total_height) / 2;
                int top_border = left_border;

                for (int i = 0; i < count; i++)
                {
                    string line = text[i];
                    // Centres each line: on a 1280-wide viewport a 400-wide line starts at x =
                    // (1280 - 400) / 2 = 440.
                    int text_width = (int) ((Globals.viewport.Width - font.MeasureString(line).X) / 2);
                    this.positions.Add(new Vector2(text_width, top_border));
                    // Each line is placed directly below the one before, so with height 40 the
                    // lines sit at 300, 340 and 380.
                    top_border += (int)font.MeasureString(line).Y;
                }
            }
            catch { }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < positions.Count; i++)
            {
                spriteBatch.DrawString(font, this.text[i], positions[i], Color.White);
            }
        }
        
    }
}
