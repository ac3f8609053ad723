/*
 * Plays a timed sequence of cues against a millisecond clock driven by a Stopwatch. Cues wait in
 * the activation list (aso) until their fire time passes. They then move to the sorted draw list
 * (cdo), where they are updated and drawn until their remove time passes. A subclass's Load adds
 * cues through add_cue and may call add_transitions. The scene ends when an EndCue activates or,
 * if skippable, when Enter or Start is pressed; it then returns to return_state and empties both
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Fivesome
{
    public abstract class CutScene
    {
        public IState return_state;
        private ulong time;
        private ulong prev_time;
        List<Cue> cdo = new List<Cue>(5);           //cue draw order
        List<Cue> aso = new List<Cue>(15);        //activation order

        public bool skippable = true;

        public CutScene() { }

        public void Initialise()
        {
            time = 0;
            prev_time = 0;
             
        }

        public void Update(Stopwatch stop_watch)
        {
            // The clock grows by the stopwatch's gain since the last call. After Initialise zeroes
            // prev_time, the first Update adds all of the stopwatch's elapsed time, so a stopwatch
            // already at 5000 starts the scene at 5000.
            time += (ulong)stop_watch.ElapsedMilliseconds - prev_time;
            prev_time = (ulong)stop_watch.ElapsedMilliseconds;

            bool endscene = false;

            //check activation order to see if cues are ready to be shown, and move it to the cdo if so
            for (int i = 0; i < aso.Count; i++)
            {
                Cue cue = aso[i];
                if (time >  cue.fire_at)
                {
                    cdo.Add(cue);
                    // Removing at i shifts the next cue into slot i before i advances, so that cue
                    // is checked on the following frame instead.
                    aso.Remove(cue);
                    cdo.Sort();
                    EndCue ec = cue as EndCue;
                    // Only an EndCue that activates through this loop ends the scene; one placed
                    // directly in cdo never sets endscene.
                    if (ec != null)
                        endscene = true;
                }
            }

            //remove read cues from drawing
            for (int i = 0; i < cdo.Count; i++)
            {
                Cue cue = cdo[i];
                if (time > cue.remove_at)
                {
                    cdo.Remove(cue);
                }
            }

            //update all the cues in the drawing order
            foreach (Cue cue in cdo)
            {
                cue.Update((long)time);
            }

            if (Controls.pressed_once(Keys.Space) || Controls.pressed_once(Buttons.A))
            {
                time = next_vp_time();
            }

            //stop scene if player presses

            if ((Controls.pressed_once(Keys.Enter) && skippable) || (Controls.pressed_once(Buttons.Start) && skippable) || endscene)
            {
                // Both lists are cleared, so Load must add the cues again before the scene can be
                // played a second time.
                Game1.current_state = return_state;
                Globals.StopAudio();
                cdo.Clear();
                aso.Clear();
            }

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Cue cue in cdo)
                cue.Draw(spriteBatch);
        }

        public virtual void Load() { }

        public void add_cue(Cue cue)
        {
            GroupCue gc = cue as GroupCue;
            if (gc != null)
            {
                // A GroupCue places its own cues in the two lists. Any other cue with fire time 0
                // is visible from the first Update without passing through activation.
                gc.fill(cdo, aso);
            }
            else if (cue.fire_at == 0)
                cdo.Add(cue);
            else
                aso.Add(cue);
        }

        /// <summary>
        /// Returns 500 ms before the fire time of the first ViewPanel, in aso order, that is more
        /// than 500 ms away from the clock. With time at 2000 and a panel waiting at 7000 the
        /// result is 6500.
        /// </summary>
        private ulong next_vp_time()
        {

            foreach (Cue cue in aso)
                {
                    ViewPanel vp = cue as ViewPanel;
                    if (vp != null && Math.Abs((double)vp.fire_at - time) > 500)
                        return vp.fire_at - 500;
                }

            return 10000000000;
        }

        public void add_transitions()
        {
            // Panels are paired in list order, cdo first and then aso, so they must have been
            // added in time order; the last panel gets no transition. For a panel ending at 1800,
            // the transition runs from 1300 to 1801 and the panel now ends at 1300.
            List<ViewPanel> vpl = get_view_panels();
            for (int i = 0; i < vpl.Count - 1; i++)
            {
                aso.Add(new Transition(vpl[i].remove_at - 500, vpl[i].remove_at + 1, vpl[i].comic, vpl[i].panel_region, vpl[i + 1].panel_region));
                vpl[i].remove_at -= 500;
            }
        }

        private Rectangle zoom_x_percent(Rectangle r, float percentage)
        {
            // Keeps the top-left corner and scales both sides by one minus the fraction, so 0.25
            // turns 640×340 into 480×255.
            if (percentage > 1.0f || percentage < 0.0f)
                throw new Exception("The percentage has to be between 0.0f and 1.0f!");

            percentage = 1 - percentage;

            r.Width = (int)(r.Width * percentage);
            r.Height = (int)(r.Height * percentage);
            return r;
        }

        private List<ViewPanel> get_view_panels()
        {
            List<ViewPanel> vp = new List<ViewPanel>(10);
            foreach (Cue c in cdo)
                if (c as ViewPanel != null)
                    vp.Add(c as ViewPanel);
            foreach (Cue c in aso)
                if (c as ViewPanel != null)
                    vp.Add(c as ViewPanel);
            return vp;
        }

      public static Rectangle scale_rect(Rectangle draw_region)
      {
          // Scales by the smaller of the two ratios so the region fits the title-safe area with
          // its aspect kept, then centres it in the whole viewport. With a 1152×648 safe area, a
          // 634×333 region scales by about 1.817 to 1152×605.
          float width_p = (float)Globals.title_safe_rect.Width / (float)draw_region.Width;
          float height_p = (float)Globals.title_safe_rect.Height / (float)draw_region.Height;

          if (width_p > height_p)
          {
              draw_region.Width = (int)(draw_region.Width * height_p);
              draw_region.Height = (int)(draw_region.Height * height_p);
          }
          else
          {
              draw_region.Width = (int)(draw_region.Width * width_p);
              draw_region.Height = (int)(draw_region.Height * width_p);
          }

          draw_region.X = (Globals.viewport.Width - draw_region.Width) / 2;
          draw_region.Y = (Globals.viewport.Height - draw_region.Height) / 2;
          return draw_region;
      }


      public void sort()
      {
          cdo.Sort();
      }

      public void endcue_check()
      {
          foreach (Cue c in aso)
          {
              if (c as EndCue != null)
                  return;
          }
          foreach (Cue c in cdo)
          {
              if (c as EndCue != null)
                  return;
          }
          // Throws when neither list holds an EndCue, since a scene that is not skippable could
          // otherwise never leave.
          throw new Exception("WHY IS THERE NO ENDCUE IN THIS CUT SCENE?");
      }


    }
}
