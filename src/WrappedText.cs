/*
 * Breaks a string into lines that fit a pixel width for a given font and draws them stacked from a
 * start position. The constructor wraps the text, then SetPositions places each line one font
 * height below the previous and records a boundary rectangle. The move and centre methods re-run
 * SetPositions from a new first-line position. Subclasses override Update, Draw and
 * CompletedDrawing to animate the same lines and positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto
{
    public class WrappedText
    {

        protected List<string> lines;
        protected List<Vector2> positions;
        protected SpriteFont font;
        public readonly string text;
        protected Color default_colour;
        private int max_width;
        /// <summary>
        /// Only the overload that takes it sets this; every other constructor leaves 0.
        /// </summary>
        public readonly int original_index;
        private Rectangle _boundary;
        public Rectangle boundary
        {
            get
            {
                return this._boundary;
            }
        }

        /// <summary>
        /// Plain text counts as fully drawn at once; gradual subclasses override this.
        /// </summary>
        public virtual bool CompletedDrawing
        {
            get
            {
                return true;
            }
        }
        public WrappedText(SpriteFont font, Vector2 start_position, string text, int max_width, Color default_colour)
        {
            this.font = font;
            this.max_width = max_width;
            this.text = text;
            this.default_colour = default_colour;
            lines = WrapText(text, max_width);
            // Must exist before SetPositions runs, because SetPositions returns early on a null
            // list and would leave the boundary unset.
            positions = new List<Vector2>(lines.Count);
            
            SetPositions(start_position, lines);
        }

        public WrappedText(SpriteFont font, Vector2 start_position, string text, int max_width):
            this(font, start_position, text, max_width, Color.White)
        {

        }

        public WrappedText(SpriteFont font, string text, int max_width):
            this(font, Vector2.Zero, text, max_width, Color.White)
        {
        }

        public WrappedText(SpriteFont font, string text, int max_width, int original_index) :
            this(font, Vector2.Zero, text, max_width, Color.White)
        {
            this.original_index = original_index;
        }

        public WrappedText(SpriteFont font, string text, int max_width, Color default_colour):
            this(font, Vector2.Zero, text, max_width, default_colour)
        { 
        
        }

        
        /// <summary>
        /// Measures the unwrapped text as one line; if measuring throws, a zero size is returned
        /// instead.
        /// </summary>
        public Vector2 GetTextDimensions()
        {
            try
            {
                return font.MeasureString(text);
            }
            catch
            {
                return Vector2.Zero;
            }

        }



        public virtual void Update()
        {

        }
        
        public virtual void Draw(SpriteBatch spriteBatch, Color color)
        {
            for(int i = 0; i < lines.Count; i++){
                spriteBatch.DrawString(font, lines[i], positions[i], color);
            }
        }

        /// <summary>
        /// Multiplying the colour by alpha scales all four channels, e.g. 0.5 draws white at half
        /// intensity and half opacity.
        /// </summary>
        public virtual void Draw(SpriteBatch spriteBatch, Color color, float alpha_val)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                spriteBatch.DrawString(font, lines[i], positions[i], color*alpha_val);
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            this.Draw(spriteBatch, default_colour);
        }

        /// <summary>
        /// Each move shifts by one pixel by re-laying every line from the shifted first-line
        /// position, keeping spacing and updating the boundary.
        /// </summary>
        public void MoveUp()
        {
            Vector2 new_position = this.positions[0];
            new_position.Y -= 1f;
            SetPositions(new_position);
        }

        public void MoveDown()
        {
            Vector2 new_position = this.positions[0];
            new_position.Y += 1f;
            SetPositions(new_position);
        }

        public void MoveLeft()
        {
            Vector2 new_position = this.positions[0];
            new_position.X -= 1f;
            SetPositions(new_position);
        }

        public void MoveRight()
        {
            Vector2 new_position = this.positions[0];
            new_position.X += 1f;
            SetPositions(new_position);
        }

        public void Center()
        {
            Vector2 desired_position = new Vector2();
            // Centres on the boundary, whose width is max_width rather than the widest line;
            // integer division, e.g. a 960 viewport and 600 width give X 180.
            desired_position.X = (Globals.viewport.Width - boundary.Width)/2;
            desired_position.Y = (Globals.viewport.Height - boundary.Height)/2;
            this.SetPositions(desired_position);
        }

        public void SetPositions(Vector2 new_position)
        {
            SetPositions(new_position, this.lines);
        }



        private void SetPositions(Vector2 start_position, List<string> lines)
        {
            // Somehow, used to be null
            //Not sure under what conditions, so this is a Hack
            if (this.positions == null)
            {
                return;
            }
            SetBoundary(start_position);
            positions.Clear();

            // Line height comes from one sample string, so all lines are evenly spaced. E.g. start
            // (40,100) with a 30-pixel height puts three lines at Y 100, 130 and 160, and the
            // boundary is 90 high.
            int HEIGHT = (int)(this.font.MeasureString("HELLO").Y);
            foreach (string line in lines)
            {
                positions.Add(start_position);
                start_position.Y += HEIGHT;
            }

        }

        private void SetBoundary(Vector2 start_position)
        {
            if (lines == null)
            {
                return;
            }
            this._boundary = new Rectangle();
            _boundary.X = (int)(start_position.X);
            _boundary.Y = (int)(start_position.Y);
            // Width is the wrap limit, not the measured text, so narrow text still reports the
            // full width.
            this._boundary.Width = max_width;
            this._boundary.Height = ((int)font.MeasureString("HELLO").Y) * lines.Count;
        }

        /// <summary>
        /// Packs words greedily: a word joins the current line if the line still fits with it,
        /// otherwise the line is closed and the word starts the next. The width test always
        /// measures with a separating space, even where the word would be joined without one. Empty
        /// text yields no lines at all.
        /// </summary>
        private List<string> WrapText(string text, int max_width)
        {
            List<string> lines = new List<string>();
            List<string> words = BreakIntoWords(text);
            string current_line = "";
            int word_position = 0;
            string last_word = "";
            foreach(string word in words){
                // A word wider than max_width still gets a line of its own, so lines can overflow.
                if (word_position > 0 && font.MeasureString(current_line + " " + word).X > max_width){
                    //adds a new line since the previous one is filled up (or something is too big)
                    lines.Add(current_line);
                    current_line = word;
                    
                }
                else if (word_position == 0)
                {
                    current_line = word;
                }
                else {
                    
                    
                    
                    //Japanese is particular
                    if (IsJapanese(last_word) && IsJapanese(word))
                    {
                        // Two adjacent single wide characters are joined without a space.
                        current_line += word;
                    }
                    else
                    {
                        current_line += " " + word;
                    }
                }
                word_position++;
                last_word = word;
            }
            if (!string.IsNullOrEmpty(current_line))
            {
                lines.Add(current_line);
            }
            return lines;
        }

        
        /// <summary>
        /// Splits at spaces and before every character above '~', so each such character starts a
        /// new word; runs of spaces produce no empty words, but the final word is always added,
        /// even if empty. E.g. hi  there gives hi and there.
        /// </summary>
        private List<string> BreakIntoWords(string text)
        {
            List<string> words = new List<string>(50);
            string current_word = "";
            for(int i = 0; i < text.Length; i++){
                if (SpaceOrJapanese(text[i]) && current_word != "")
                {
                    words.Add(string.Copy(current_word));
                    current_word = "";
                }
                if (text[i] != ' ')
                {
                    current_word += text[i];
                }
            }
            words.Add(current_word);
            return words;
        }

        private bool IsJapanese(string str)
        {
            // Only one-character strings count, so a wide character with ASCII letters after it is
            // treated as an ordinary word.
            return str.Length == 1 && str[0] > '~';
        }

        private bool SpaceOrJapanese(char c)
        {
            return c > '~' || c == ' ';
        }

    }
}
