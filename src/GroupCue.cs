using System.Collections.Generic;

namespace Fivesome
{
    /// <summary>
    /// Holds a bunch of cues to make managagement of the
    /// cut-scene a bit easier (such as moving a whole bunch
    /// of cues back a bit)
    /// </summary>
    public class GroupCue : Cue
    {

        /// <summary>
        /// Child cues, their times already offset by this group's fire_at.
        /// </summary>
        List<Cue> cues = new List<Cue>(10);

        public GroupCue()
            : base(0, 0, 0)//fires immediately
        {
        }

        /// <summary>
        /// Finds the cue with the highest remove at
        /// </summary>
        public ulong largest_remove_at()
        {
            ulong r = 0;
            foreach (Cue c in cues)
            {
                if (c.remove_at > r)
                    r = c.remove_at;
            }
            return r;
        }

        /// <summary>
        /// Add a cue to the group
        /// </summary>
        public void add_cue(Cue cue)
        {
            // Child times are relative to the group, so they are shifted by the group start when
            // added; moving fire_at later does not move cues already added.
            cue.fire_at += fire_at;
            cue.remove_at += fire_at;
            cues.Add(cue);
        }

        /// <summary>
        /// Adds this cue to the cut scene, moves its start to the
        /// end of its latest child, and removes all of the children
        /// </summary>
        /// <param name="cs"></param>
        public void CloseUp(CutScene cs)
        {
            // Added before fire_at changes, so the cut scene gets the group at its start time;
            // afterwards fire_at points at the end of the last child, so cues in a following group
            // start there.
            cs.add_cue(this);
            // Example: children removed at 300 and 450 make the group's fire_at 450.
            fire_at = largest_remove_at();
            cues.Clear();
        }

        /// <summary>
        /// adds the cuse which start immediatly to the first semi-List
        /// and the ones which don't to the second.
        /// </summary>
        public void fill(List<Cue> cdo, List<Cue> aso)
        {
            foreach (Cue c in cues)
            {
                // Only a fire_at of exactly 0 counts as immediate; any shifted child goes to the
                // second list.
                if (c.fire_at == 0)
                    cdo.Add(c);
                else
                    aso.Add(c);
            }
        }

    }
}
