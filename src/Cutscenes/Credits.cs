/*
 * Loads the closing cut scene: a sound and ten comic panels cut from one texture, then a run of
 * two-line credit captions and a final EndCue. The scene returns to Game1.gameover_state and is
 * not skippable, so only the EndCue ends it. All cues are collected in one GroupCue, in batches
 * that each end with a CloseUp(this) call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Fivesome.Cutscenes
{
    public class Credits : CutScene
    {
        public Credits() { }

        override public void Load()
        {
            return_state = Game1.gameover_state;
            skippable = false;
            List<String> text = new List<string>(5);

            GroupCue gc = new GroupCue();          //scene 'order catcher'
            
            // The panels follow each other without gaps from 0 to 46000 ms, each starting where
            // the previous one ends. This matches the order in which add_transitions pairs them.
            Texture2D closing_comic_tex = Globals.Load("Comics//closing_comic");
            gc.add_cue(new Sound(0, "closing_comic"));
            gc.add_cue(new ViewPanel(0, 1800, closing_comic_tex, new Rectangle(17, 13, 634, 333)));
            gc.add_cue(new ViewPanel(1800, 7000, closing_comic_tex, new Rectangle(15, 366, 641, 334)));
            gc.add_cue(new ViewPanel(7000, 13100, closing_comic_tex, new Rectangle(15, 721, 636, 339)));
            gc.add_cue(new ViewPanel(13100, 15100, closing_comic_tex, new Rectangle(668, 17, 634, 333)));
            gc.add_cue(new ViewPanel(15100, 17700, closing_comic_tex, new Rectangle(665, 364, 640, 340)));
            gc.add_cue(new ViewPanel(17700, 24000, closing_comic_tex, new Rectangle(663, 715, 642, 344)));
            gc.add_cue(new ViewPanel(24000, 31100, closing_comic_tex, new Rectangle(663, 1068, 636, 344)));
            gc.add_cue(new ViewPanel(31100, 36000, closing_comic_tex, new Rectangle(1316, 15, 636, 340)));
            gc.add_cue(new ViewPanel(36000, 41000, closing_comic_tex, new Rectangle(1312, 708, 640, 506)));
            gc.add_cue(new ViewPanel(41000, 46000, closing_comic_tex, new Rectangle(1316, 1226, 635, 340)));
            gc.CloseUp(this);

            // Called once, after the comic batch and before the text batches. Those batches add no
            // ViewPanel, so the ten panels above yield at most nine transitions, each shortening
            // its panel by 500 ms.
            this.add_transitions();

            // The same list object is cleared and refilled for every caption, and each caption
            // gets two lines: a heading and a name.
            text.Clear();
            text.Add("Lead Hot Shot Programmer");
            text.Add("SAM PORTER");
            // Every caption starts at 0 within its own batch and lasts 10000, 5000 or 3000 ms.
            gc.add_cue(new CreditText(0, 10000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Written By");
            text.Add("JANE WRIGHT");
            gc.add_cue(new CreditText(0, 5000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Backgrounds By");
            text.Add("PETER HOLM");
            gc.add_cue(new CreditText(0, 5000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Characters By");
            text.Add("Robin");
            gc.add_cue(new CreditText(0, 5000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Animation By");
            text.Add("MARK BELL");
            gc.add_cue(new CreditText(0, 5000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Comics By");
            text.Add("PETER HOLM");
            gc.add_cue(new CreditText(0, 5000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Special Thanks");
            text.Add("SAM PORTER");
            gc.add_cue(new CreditText(0, 10000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("VOICE ACTORS");
            // The empty second line keeps this heading at two lines like every other caption.
            text.Add("");
            gc.add_cue(new CreditText(0, 5000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Mariah");
            text.Add("LUCY GRANT");
            gc.add_cue(new CreditText(0, 3000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Veronica");
            text.Add("HANNAH REED");
            gc.add_cue(new CreditText(0, 3000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Miko");
            text.Add("JULIA MOSS");
            gc.add_cue(new CreditText(0, 3000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Kiki");
            text.Add("CLARA VANCE");
            gc.add_cue(new CreditText(0, 3000, text));
            gc.CloseUp(this);

            text.Clear();
            text.Add("Special Thanks");
            text.Add("SAM PORTER");
            gc.add_cue(new CreditText(0, 5000, text));
            gc.CloseUp(this);

            // The EndCue sits alone in the last batch; because the scene is not skippable, it is
            // the only way back to return_state.
            gc.add_cue(new EndCue(0));
            gc.CloseUp(this);

        }



    }
}
