/*
 * Defines timed cutscene items, each with a fire_at time, a remove_at time and a draw_order.
 * Subclasses supply what happens while an item is live: tinting the whole viewport, playing a
 * sound once, showing a comic panel, centring credit lines or panning between two panels. Update
 * receives a time in milliseconds on the same scale as fire_at and remove_at, and Transition
 * depends on that to work out its progress. CompareTo orders cues by draw_order, while
 * CompareFireAt orders them by fire time.
 */
using System;
using System.Text;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    
    public class Cue : IComparable
    {
        
        public ulong fire_at;
        public ulong remove_at;
        public int draw_order;        
        
        public Cue(ulong fire_at, ulong remove_at, int draw_order)
        {
            this.fire_at = fire_at;
            this.remove_at = remove_at;
            this.draw_order = draw_order;
        }

        /// <summary>
        /// Sorts ascending by draw_order, so CreditText (order 1000) comes after the order-0 cues.
        /// Equal orders return 0, so this method does not fix the order between them.
        /// </summary>
        public int CompareTo(object obj)
        {
            Cue cue = (Cue) obj;
            if (cue.draw_order < draw_order)
                return 1;
            else if (cue.draw_order == draw_order)
                return 0;
            else
                return -1;
        }

        /// <summary>
        /// Explicit comparisons avoid the overflow that subtracting two ulong values and casting to
        /// int could give.
        /// </summary>
        public static int CompareFireAt(Cue cueA, Cue cueB)
        {
            if (cueA.fire_at == cueB.fire_at)
                return 0;
            else if (cueA.fire_at > cueB.fire_at)
                return 1;
            else
                return -1;
        }

        public virtual void Draw(SpriteBatch spriteBatch) { }
        public virtual void Update(long milliseconds) { }
      
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();
            b.Append(fire_at.ToString());
            b.Append(" ");
            b.Append(remove_at.ToString());
            return b.ToString();
        }
    }

    public class AColor : Cue
    {
        private Color color;
        private Texture2D white_dot;
        public AColor(ulong fire_at, ulong remove_at, Color color)
            : base(fire_at, remove_at, 0)
        {
            this.color = color;
            white_dot = Globals.Load("white_dot");
        }

        override public void Update(long milliseconds) {}

        public override void Draw(SpriteBatch spriteBatch)
        {
             spriteBatch.Draw(white_dot, Globals.viewport, color);
        }
    }

    public class Sound : Cue
    {
        public String name;
        public bool played = false;
       
        public Sound(ulong fire_at, String name)
            : base(fire_at, fire_at + 200, 0)
        {
            this.name = name;
        }

        /// <summary>
        /// played keeps later Updates from restarting the sound while the cue is live. Nothing here
        /// resets it, so each Sound object plays once.
        /// </summary>
        override public void Update(long milliseconds)
        {
            if (!played)
            {
                Globals.soundBank.PlayCue(name);
                played = true;
            }
        }
    }


    public class ViewPanel : Cue
    {
        public Rectangle panel_region;
        public readonly Texture2D comic;      

        public ViewPanel(ulong fire_at, ulong remove_at, Texture2D comic, Rectangle panel_region)
            : base(fire_at, remove_at, 0)
        {
            this.panel_region = panel_region;
            this.comic = comic;
        }

        override public void Update(long time)
        {
        }

        override public void Draw(SpriteBatch spriteBatch)
        {
            // Copies the panel_region part of the comic texture into the destination rectangle
            // that CutScene.scale_rect computes from that same region.
            spriteBatch.Draw(comic, CutScene.scale_rect(panel_region),
                panel_region, Color.White);
        }        

    }

    public class EndCue : Cue
    {
        /// <summary>
        /// Only the fire time is meaningful here: remove_at is 0, and there is no Draw or Update of
        /// its own.
        /// </summary>
        public EndCue(ulong fire_at) : base(fire_at, 0, 0) { }
    }

    public class Comic : Cue
    {
        public Texture2D texture;        
        public int x;

        public Comic(ulong fire_at, ulong remove_at, String name)
            : base(fire_at, remove_at, 0)
        {
            this.texture = Globals.Load(name);
        }
        
    }

    public class CreditText : Cue
    {
        private List<string> text;
        private List<Vector2> positions;
        private SpriteFont font;

        public CreditText(ulong fire_at, ulong remove_at, List<string> text)
            : base(fire_at, remove_at, 1000)
        {
            // Positions are computed once, here, from Globals.viewport. text needs at least one
            // line, because text[0] is measured for the block height.
            int text_count = text.Count;
            this.text = new List<string>(text_count);
            positions = new List<Vector2>(text_count);
            this.font = Fonts.Moire22;
            foreach (String t in text)
            {
                this.text.Add(t);
            }
            //first calculate the y area that will be used by the panel
            int y = (int)(font.MeasureString(text[0]).Y * text_count);
            //calc where the first string will be placed
            int temp_y = (Globals.viewport.Height - y) / 2;
            // Block height is the first line's height times the line count. With 3 lines of height
            // 30 on a 720-high viewport, y is 90 and lines start at 315, then step down by each
            // line's own height to 345 and 375. A 400-wide line on a 1280-wide viewport is centred
            // at x = 440.
            for (int c = 0; c < text_count; c++)
            {
                String next = text[c];
                int x = (int)((Globals.viewport.Width - font.MeasureString(next).X) / 2);
                positions.Add(new Vector2(x, temp_y));
                temp_y += (int)(font.MeasureString(next).Y);
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int c = 0; c < positions.Count; c++)
            {
                spriteBatch.DrawString(font, text[c], positions[c], Color.White);                        
            }
        }
    }
    // Transition is used to create panning effects.    
    public class Transition : Cue
    {

        public Transition(ulong fire_at, ulong remove_at, 
            Texture2D comic, Rectangle from_rect, 
            Rectangle to_rect) 
            : base(fire_at, remove_at, 0)
        {
            this.from_rect = from_rect;
            this.to_rect = to_rect;
            this.comic = comic;
        }

        /// <summary>
        /// With fire_at 1000 and remove_at 3000, a time of 2000 gives 0.5. Times outside that
        /// window give values below 0 or above 1. Equal fire and remove times divide by zero in
        /// float, giving infinity or NaN rather than throwing.
        /// </summary>
        override public void Update(long milliseconds)
        {
            //calculate the percentage of the way through the transition we
            //currently are.
            float percentage = (milliseconds - (float)fire_at) / 
                ((float)remove_at - (float)fire_at);

            calc_trans_rect(percentage, true);            
        }

        override public void Draw(SpriteBatch spriteBatch)
        {
            // trans_rect is both the source area on the comic and, after scaling, the destination.
            // If Draw runs before any Update, it is still the default empty rectangle.
            spriteBatch.Draw(comic, CutScene.scale_rect(trans_rect),
                trans_rect, Color.White);

        }

        //calculates the translation between the input parameters but uses
        //smooth steps to get a nicer movement appearance.
        void calc_trans_rect(float percentage, bool smoothstep)
        {
            // SmoothStep eases at both ends. At 0.25 it gives 3(0.25)^2 - 2(0.25)^3 = 0.15625, so
            // X moving from 0 to 100 becomes 15 after the int cast, where Lerp would give 25.
            if (smoothstep)
            {
                trans_rect.X = (int)MathHelper.SmoothStep(from_rect.X, to_rect.X, percentage);
                trans_rect.Y = (int)MathHelper.SmoothStep(from_rect.Y, to_rect.Y, percentage);
                trans_rect.Width = (int)MathHelper.SmoothStep(from_rect.Width, to_rect.Width, percentage);
                trans_rect.Height = (int)MathHelper.SmoothStep(from_rect.Height, to_rect.Height, percentage);
            }
            else
            {
                trans_rect.X = (int)MathHelper.Lerp(from_rect.X, to_rect.X, percentage);
                trans_rect.Y = (int)MathHelper.Lerp(from_rect.Y, to_rect.Y, percentage);
                trans_rect.Width = (int)MathHelper.Lerp(from_rect.Width, to_rect.Width, percentage);
                trans_rect.Height = (int)MathHelper.Lerp(from_rect.Height, to_rect.Height, percentage);
            }
        }

        Rectangle from_rect;
        Rectangle to_rect;
        Rectangle trans_rect;
        Texture2D comic;
    }
}
