/*
 * Schedules the opening comic as one sound at time 0 and five panel cues cut from a single
 * texture, then adds transitions and an EndCue at 21700. Afterwards it returns to the briefing
 * state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Fivesome.Cutscenes
{
    public class OpeningComic : CutScene
    {        
        public OpeningComic()
        {            
        }

        public override void Load()
        {
            return_state = Game1.briefing_state;
            Texture2D opening_comic_tex = Globals.Load("Comics//opening_comic");
            add_cue(new Sound(0, "opening_comic"));
            // Each panel's remove time equals the next panel's fire time, so the panels run back
            // to back. The last one ends at 21700, where the EndCue fires.
            add_cue(new ViewPanel(0, 7000, opening_comic_tex, new Rectangle(37, 33, 968, 518)));
            add_cue(new ViewPanel(7000, 11200, opening_comic_tex, new Rectangle(37, 580, 966, 520)));
            add_cue(new ViewPanel(11200, 15000, opening_comic_tex, new Rectangle(43, 1135, 958, 596)));
            add_cue(new ViewPanel(15000, 19300, opening_comic_tex, new Rectangle(1028, 35, 972, 520)));
            add_cue(new ViewPanel(19300, 21700, opening_comic_tex, new Rectangle(1032, 580, 972, 522)));
            add_transitions();
            add_cue(new EndCue(21700));
        }
    }
}
