using System.Collections.Generic;
using Fivesome;
using Xunit;

namespace Fivesome.Tests
{
    /// <summary>
    /// A cut scene with no cues of its own, for the tests to fill.
    /// </summary>
    class EmptyCutScene : CutScene { }

    public class CueTests
    {
        [Fact]
        public void A_group_hands_on_its_cues_by_start_and_closing_it_moves_the_next_group_to_its_end()
        {
            GroupCue gc = new GroupCue();
            Cue at_once = new Cue(0, 300, 0);
            Cue after = new Cue(100, 450, 0);
            gc.add_cue(at_once);
            gc.add_cue(after);
            List<Cue> cdo = new List<Cue>();
            List<Cue> aso = new List<Cue>();
            gc.fill(cdo, aso);
            Assert.Equal(new[] { at_once }, cdo);
            Assert.Equal(new[] { after }, aso);

            gc.CloseUp(new EmptyCutScene());
            Assert.Equal(450UL, gc.fire_at);

            // A cue of the next group is shifted by the new start, so it no longer starts at once.
            Cue next = new Cue(0, 1000, 0);
            gc.add_cue(next);
            Assert.Equal(450UL, next.fire_at);
            Assert.Equal(1450UL, next.remove_at);
            cdo.Clear();
            aso.Clear();
            gc.fill(cdo, aso);
            Assert.Empty(cdo);
            Assert.Equal(new[] { next }, aso);
        }
    }
}
