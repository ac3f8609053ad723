using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    /// <summary>
    /// Text split on spaces into lines no wider than max_width, with one draw position per line
    /// stacked by the font's measured height.
    /// </summary>
    public class WrappedText
    {
        /// <summary>
        /// Lines of text
        /// </summary>
        protected List<string> lines;

        /// <summary>
        /// List of Positions for each line of text
        /// </summary>
        protected List<Vector2> positions;

        /// <summary>
        /// Font of text
        /// </summary>
        protected SpriteFont font;

        /// <summary>
        /// Full text
        /// </summary>
        protected string text;

        /// <summary>
        /// Font color of text (default white)
        /// </summary>
        protected Color default_colour;

        /// <summary>
        /// The wrap boundary of the text
        /// </summary>
        private int max_width;

        /// <summary>
        /// Boundary of the wrapped text (whole thing)
        /// </summary>
        private Rectangle _boundary;
        public Rectangle boundary { get { return _boundary; } }

        

        /// <summary>
        /// Plain wrapped text is drawn in full at once, so it always reports completion; subclasses
        /// that reveal text over time override this.
        /// </summary>
        public virtual bool CompletedDrawing
        {
            get
            {
                return true;
            }
        }
        

        /// <summary>
        /// Builds the wrapped text with Start Positions for parameter.
        /// </summary>
        /// <param name="font"> Font of text </param>
        /// <param name="start_position"> Where the text should begin from - the top left of the text </param>
        /// <param name="text"> Full text (for wrapping) </param>
        /// <param name="max_width"> The width the text should wrap at </param>
        public WrappedText(SpriteFont font, Vector2 start_position, String text, int max_width, Color default_colour)
        {
            this.font = font;
            this.max_width = max_width;
            this.text = text;
            this.default_colour = default_colour;
            
        
            // Lines must exist before SetPositions runs, because both the boundary height and the
            // position list are sized from the line count.
            lines = WrapText(text, max_width);

            positions = new List<Vector2>(lines.Count);

            SetPositions(start_position, lines);
        }


        public WrappedText(SpriteFont font, Vector2 start_position, String text, int max_width)
            : this(font, start_position, text, max_width, Color.White)
        {
        }



        public WrappedText(SpriteFont font, String text, int max_width)
            : this(font, Vector2.Zero, text, max_width, Color.White)
        {
        }

        public WrappedText(SpriteFont font, String text, int max_width, Color default_colour)
            : this(font, Vector2.Zero, text, max_width, default_colour)
        {
        }

        public virtual void Update()
        {
        }

        public virtual void Draw(SpriteBatch spriteBatch, Color color)
        {
            for (int c = 0; c < lines.Count; c++)
            {
                // positions and lines are kept the same length by SetPositions, so index c is
                // valid in both lists.
                spriteBatch.DrawString(font, lines[c], positions[c], color);
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            Draw(spriteBatch, default_colour);
        }

        /// <summary>
        /// Each move shifts the whole block by one pixel, using the first line as the anchor and
        /// re-stacking the others below it.
        /// </summary>
        public void MoveUp()
        {
            Vector2 new_position = positions[0];
            new_position.Y -= 1;

            SetPositions(new_position);
        }

        public void MoveDown()
        {
            Vector2 new_position = positions[0];
            new_position.Y += 1;

            SetPositions(new_position);
        }

        public void MoveLeft()
        {
            Vector2 new_position = positions[0];
            new_position.X -= 1;

            SetPositions(new_position);
        }

        public void MoveRight()
        {
            Vector2 new_position = positions[0];
            new_position.X += 1;

            SetPositions(new_position);
        }

        /// <summary>
        /// Centers the texts on the screen
        /// </summary>
        public void Center()
        {
            // Halving the spare space centres the block; for a 1280-wide viewport and 600-wide
            // text, X becomes 340.
            Vector2 new_position;
            new_position.X = (Globals.viewport.Width - boundary.Width) / 2;
            new_position.Y = (Globals.viewport.Height - boundary.Height) / 2;

            SetPositions(new_position);
        }

        public void SetPositions(Vector2 new_position)
        {
            SetPositions(new_position, lines);
        }

        /// <summary>
        /// Sets the positions, based on the measured font height, of where the lines should be drawn.
        /// </summary>
        /// <param name="start_position"> Where the first line of text should begin being drawn from</param>
        private void SetPositions(Vector2 start_position, List<string> lines)
        {
            // The boundary is rebuilt from the new start before the lines are laid out, so
            // boundary always tracks the current position.
            SetBoundary(start_position);
            positions.Clear();

            // Line spacing comes from the height of a sample string rather than font.LineSpacing,
            // so every line gets the same step whatever characters it holds.
            int actual_font_height = (int)font.MeasureString("HELLO").Y;
            foreach (string line in lines)
            {
                positions.Add(start_position);
                start_position.Y += actual_font_height;
            }
        }

        private void SetBoundary(Vector2 start_position)
        {
            // Width is the wrap limit, not the widest line, so boundary can be wider than the
            // drawn text.
            _boundary = new Rectangle();
            _boundary.X = (int)start_position.X;
            _boundary.Y = (int)start_position.Y;
            _boundary.Width = max_width;
            // Height is the sample line height times the line count, which matches the spacing
            // SetPositions uses.
            _boundary.Height = (int)font.MeasureString("HELLO").Y * lines.Count;
        }

        private List<string> WrapText(string text, int max_width)
        {
            List<string> lines = new List<string>();

            // Break the text into a bunch of words, divided on spaces
            string[] words = text.Split(' ');

            // Define our running string, and the index of the current word
            String line = "";
            // word_index only prevents a leading space before the first word; after a wrap, line
            // starts as the bare word.
            int word_index = 0;

            // For each word in the string, repeat...
            foreach (string word in words)
            {
                // === Check the current word
                // If adding the word to our current string causes the string to become wider then our max width, we should add it to the next line
                if (font.MeasureString(line + ' ' + word).X > max_width)
                {
                    // Store the running string as a finished line
                    lines.Add(line);

                    // Set our running string equal to the word we're currently evaluating, as we're starting a new line.
                    line = word;
                }
                else
                {
                    // If the current word is the first one, don't add whitespace, otherwise add whitespace.
                    if (word_index == 0)
                        line = word;
                    else
                        line = line + ' ' + word;
                }
                // === Finished Check

                // Increment index before looping again.
                word_index++;
            }

            // Do we have leftover words? If so, add this on it's own line
            if (!String.IsNullOrEmpty(line))
                lines.Add(line);

            // A word wider than max_width on its own still gets its own line, because it is never
            // split. If the first word already overflows, an empty first line is added.
            return lines;
        }
    }
}
