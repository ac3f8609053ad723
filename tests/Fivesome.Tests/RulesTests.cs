/*
 * Checks rules enforced when script and cut scene objects are built. Refused input must raise
 * exactly Exception, since xUnit's Assert.Throws does not accept a derived exception type.
 */
using System;
using Fivesome;
using Xunit;

namespace Fivesome.Tests
{
    /// <summary>
    /// The rules that scripts and cut scenes are checked against when they are built.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void Script_text_takes_printable_ascii_only()
        {
            new EText("YOU", "Plain text, from space to tilde: ~");
            // U+2019 lies outside the space-to-tilde range, so the constructor refuses it.
            Assert.Throws<Exception>(() => new EText("YOU", "It\u2019s a curly quote"));
            // A newline is below space, so it is refused even with one argument.
            Assert.Throws<Exception>(() => new EText("Two\nlines"));
        }

        [Fact]
        public void Success_and_failure_nodes_end_a_conversation()
        {
            Assert.Throws<Exception>(() => new SuccessNode("Yes").AddChild(new ConversationNode("")));
            Assert.Throws<Exception>(() => new FailureNode("No", "Try again").AddChild(new ConversationNode("")));
        }

        [Fact]
        public void A_cut_scene_without_an_end_cue_is_refused()
        {
            CutScene cut_scene = new EmptyCutScene();
            cut_scene.add_cue(new Cue(0, 100, 0));
            // An ordinary Cue alone does not satisfy the check.
            Assert.Throws<Exception>(() => cut_scene.endcue_check());
            cut_scene.add_cue(new EndCue(100));
            // This passes by not throwing once an EndCue is present.
            cut_scene.endcue_check();
        }
    }
}
