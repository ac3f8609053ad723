/*
 * Builds the Veronica character with ten reactions drawn at (202, 62). Seven are ordinary ones,
 * including a transition, and three are idle, angry and happy variants with the _UW suffix and
 * their own frames. Idle and idle_UW each point at one numbered frame of a smile set. Only
 * laughing and transition pass the extra false, 25 arguments; the rest use the three-argument
 * constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome.Characters
{
    public class Veronica : Character
    {
        public Veronica(Animation.Type initial_emotion) : base(Character.Type.VERONICA)
        {
            Vector2 pos = new Vector2(202, 62);
            reactions.Add(new Animation(Animation.Type.idle, "Characters//VeronCompressed//smile//smile0001", pos));
            reactions.Add(new Animation(Animation.Type.angry, "Characters//VeronCompressed//angry//angry", pos));
            reactions.Add(new Animation(Animation.Type.kiss, "Characters//VeronCompressed//blow_kiss//blow_kiss", pos));
            reactions.Add(new Animation(Animation.Type.sad, "Characters//VeronCompressed//hurt//hurt", pos));
            reactions.Add(new Animation(Animation.Type.laughing, "Characters//VeronCompressed//laughing//laughing", pos, false, 25));
            reactions.Add(new Animation(Animation.Type.happy, "Characters//VeronCompressed//smile//smile", pos));
            reactions.Add(new Animation(Animation.Type.transition, "Characters//VeronCompressed//transition//transition", pos, false, 25));

            reactions.Add(new Animation(Animation.Type.idle_UW, "Characters//VeronCompressed//uw_smile//uw_smile0001", pos));
            reactions.Add(new Animation(Animation.Type.angry_UW, "Characters//VeronCompressed//uw_angry//uw_angry", pos));
            reactions.Add(new Animation(Animation.Type.happy_UW, "Characters//VeronCompressed//uw_smile//uw_smile", pos));

            // Each type is listed once, so ChangeEmotion has exactly one match per listed type;
            // any other type falls back to Globals.error_animation.
            ChangeEmotion(initial_emotion);
            this.initial_emotion = initial_emotion;
        }

        public Veronica() : this(Animation.Type.idle)
        { }
    }
}
