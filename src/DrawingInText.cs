/*
 * Reveals wrapped text a few characters at a time. The constructors let the base class split the
 * text into lines and then total their lengths. Update raises the count of visible characters by
 * two per call until it reaches that total. Draw writes whole lines until the count runs out
 * inside a line, then writes only that line's prefix. SkipDrawing jumps straight to the full text.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
	public class DrawingInText : WrappedText
	{
		/// <summary>
		/// With HOLD_FOR at 1 the frame counter resets on every Update, so two characters are added
		/// on each call.
		/// </summary>
		private const int HOLD_FOR = 1;
		private int characters_to_display = 0;
		private int frames = 0;
		private readonly int num_characters = 0;

		public DrawingInText(SpriteFont font, Vector2 start_position, String text, int max_width) : base(font, start_position, text, max_width)
		{
			//count the number of characters that we need to print
			foreach (String line in this.lines)
			{
				this.num_characters += line.Length;
			}
		}

		public DrawingInText(SpriteFont font, Vector2 start_position, String text, int max_width, Color default_colour) : base(font, start_position, text, max_width, default_colour)
		{
			//count the number of characters that we need to print
			foreach (String line in this.lines)
			{
				this.num_characters += line.Length;
			}
		}

		public DrawingInText(SpriteFont font, String text, int max_width) : base(font, text, max_width)
		{
			//count the number of characters that we need to print
			foreach (String line in this.lines)
			{
				this.num_characters += line.Length;
			}
		}

		public DrawingInText(SpriteFont font, String text, int max_width, Color default_colour) : base(font, text, max_width, default_colour)
		{
			//count the number of characters that we need to print
			foreach (String line in this.lines)
			{
				this.num_characters += line.Length;
			}
		}

		public override bool CompletedDrawing
		{
			get
			{
				// Uses >= rather than == because the count steps by two and can pass an odd total
				// by one.
				return this.characters_to_display >= this.num_characters;
			}
		}

		public void SkipDrawing()
		{
			this.characters_to_display = this.num_characters;
		}

		public override void Update()
		{
			if (this.CompletedDrawing) { return; }
			this.frames = this.frames + 1;
			if (this.frames == DrawingInText.HOLD_FOR)
			{
				this.frames = 0;
				this.characters_to_display += 2;
			}
		}

		public override void Draw(SpriteBatch spriteBatch, Color color)
		{
			// Example: with lines of 5 and 5 characters and 7 to display, the first line is drawn
			// whole, leaving 2, then the first 2 characters of the second line are drawn and the
			// loop stops.
			int amount_over = this.characters_to_display;
			for (int i = 0; i < this.lines.Count; i++)
			{
				// A count exactly equal to the line length takes the else branch, which draws the
				// whole line and stops, because nothing would remain for later lines.
				if (amount_over > this.lines[i].Length)
				{
					amount_over -= this.lines[i].Length;
					spriteBatch.DrawString(this.font, this.lines[i], this.positions[i], color);
				}
				else
				{
					String draw_this = this.lines[i].Substring(0, amount_over);
					spriteBatch.DrawString(this.font, draw_this, this.positions[i], color);
					break;
				}
			}
		}
	}
}
