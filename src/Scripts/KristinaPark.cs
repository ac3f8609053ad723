/*
 * Builds one conversation script as a fixed tree of ConversationNodes: three opening replies from
 * the head, then three further decision rounds. Each reply node has a single child, an empty
 * DECISION node, so every choice in a round rejoins before the next round's options. Nodes are
 * filled with messages and events in playing order, with sounds and emotion changes placed before
 * the line they accompany. The last round ends the scene through a Success or Failure event.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fivesome.Scripts
{
    public class KristinaPark : Script
    {
        /// <summary>
        /// Nodes are fields so the constructor can link and fill them; one node object is shared by
        /// every parent that adds it.
        /// </summary>
        private ConversationNode D1A = new ConversationNode("Mind if I sit here too?");
        private ConversationNode D1B = new ConversationNode("You're taking up too much space on my favourite reading bench.");
        private ConversationNode D1C = new ConversationNode("Would offer to swap books but I think yours is a little too intellectual for me.");

        /// <summary>
        /// At the end of D1A, D1B or D1C this is the only child and selected_child is 0, so Enter
        /// steps into it with no reply to pick.
        /// </summary>
        private ConversationNode DECISION2 = new ConversationNode("");
        private ConversationNode D2A = new ConversationNode("But really, you're much too stunning to be reading about computers.");
        private ConversationNode D2B = new ConversationNode("Your book actually looks much smarter than what I'm reading.");

        private ConversationNode DECISION3 = new ConversationNode("");
        private ConversationNode D3A = new ConversationNode("So do you always come to this park to read?");
        private ConversationNode D3C = new ConversationNode("Technology bores me to death.");

        private ConversationNode DECISION4 = new ConversationNode("");
        private ConversationNode D4A = new ConversationNode("Well then I'd love to show you around the neighbourhood sometime.");
        private ConversationNode D4B = new ConversationNode("Let me take you out and show you around.");
        private ConversationNode D4C = new ConversationNode("Want to come to a fivesome I'm organizing?");

        public KristinaPark(Scene scene) : base(scene)
        {
            head = new HeadNode("");

            //tree structure
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // All three opening branches lead to DECISION2, so the first choice changes only the
            // lines and emotions shown, not the later path.
            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);

            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);

            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);

            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3C);

            D3A.AddChild(DECISION4);
            D3C.AddChild(DECISION4);

            // The only round after the opening with three replies; all three children end the
            // scene.
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            // Each joining node gets an empty message. IncrementUntilEText reads events[index] on
            // entry, so a node entered with an empty event list would throw.
            DECISION2.AddMessage("");
            DECISION3.AddMessage("");
            DECISION4.AddMessage("");

            //messages
            head.AddMessage("All right three dates in one day so far! Tired from all that dancing, you carry a sports magazine with you to have a chilled out read in the park. After all, it's a sunny day!");
            head.AddMessage("You approach your usual bench but then realise it's already taken, by a super cute girl reading her own book 'The C Programming Language'.");

            D1A.AddMessage("YOU", "You look much too pretty to be reading such a serious-sounding book by the way.");
            // The sound and face are added just before the line they accompany.
            // IncrementUntilEText fires every non-text event it passes on the way to a text, and
            // any Enter press stops the audio.
            D1A.AddEvent(new ESound("veronsc1_D1A_a"));
            D1A.AddEvent(new EmotionChange(Animation.Type.happy));
            D1A.AddMessage("ATTRACTIVE WOMAN", "Thanks I guess but I assure you, it's not as serious as it sounds. But sure, sit down, there's plenty of space.");

            D1B.AddEvent(new ESound("veronsc1_D1B_a"));
            D1B.AddEvent(new EmotionChange(Animation.Type.sad));
            D1B.AddMessage("ATTRACTIVE WOMAN", "What? Um, sorry I guess? It is a public bench though.");

            D1C.AddEvent(new ESound("veronsc1_D1C_a"));
            // Every emotion type this script uses (happy, sad, idle, angry, laughing, kiss) is one
            // the Veronica class registers; a character lacking one falls back to
            // Globals.error_animation.
            D1C.AddEvent(new EmotionChange(Animation.Type.idle));
            D1C.AddMessage("ATTRACTIVE WOMAN", "It really isn't! I know, everyone makes fun of me for reading such nerdy books but they're actually really interesting. You can sit down if you want.");

            // This branch plays two sounds and two emotion changes, angry and then happy, across
            // its alternating lines.
            D2A.AddEvent(new ESound("veronsc1_D2A_a"));
            D2A.AddEvent(new EmotionChange(Animation.Type.angry));
            D2A.AddMessage("ATTRACTIVE WOMAN", "What is that supposed to mean? Pretty girls can like reading about technology!");
            D2A.AddMessage("YOU", "I'm just impressed with how smart and pretty you are I guess, it's quite a rare find. You must be pretty special.");
            D2A.AddEvent(new ESound("veronsc1_D2A_b"));
            D2A.AddEvent(new EmotionChange(Animation.Type.happy));
            D2A.AddMessage("ATTRACTIVE WOMAN", "That was a good save. And okay, I'm obsessed with gadgets and really all things technology. I find it fascinating.");

            D2B.AddMessage("YOU", "Mine is all just scores and numbers.");
            D2B.AddEvent(new ESound("veronsc1_D2B_a"));
            D2B.AddMessage("ATTRACTIVE WOMAN", "That's okay, we're just into different things. But really, this book's super easy to read, it's just everyone thinks computers, or gadgets etc sound really complicated.");
            D2B.AddMessage("YOU", "Maybe to everyone else it is really complicated, and you're just extra smart.");
            D2B.AddEvent(new ESound("veronsc1_D2B_b"));
            D2B.AddMessage("ATTRACTIVE WOMAN", "Well, I wouldn't say that but I like the way you put it.");

            D3A.AddMessage("YOU", "I've never seen you here before, and I definitely would've remembered someone so pretty if I had. I'm Alex by the way.");
            D3A.AddEvent(new ESound("veronsc1_D3A_a"));
            D3A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D3A.AddMessage("ATTRACTIVE WOMAN", "Stop it with the compliments, I've only just met you! But I suppose they do make the conversation quite enjoyable. I'm Veronica.");
            D3A.AddMessage("YOU", "Well I can't help it if I only think nice things about you.");
            D3A.AddEvent(new ESound("veronsc1_D3A_b"));
            // The speaker label changes from here on, after the name is given in the line above.
            D3A.AddMessage("VERONICA COOPER", "Well yes, I just moved to the neighbourhood actually.");

            D3C.AddMessage("YOU", "Do you come to this park a lot? I'm Alex by the way.");
            D3C.AddEvent(new ESound("veronsc1_D3C_a"));
            D3C.AddMessage("ATTRACTIVE WOMAN", "Um, okay. Yeah I just moved here. I'm Veronica");

            D4A.AddMessage("YOU", "That is, if my intellectual level isn't too low for your genius standards.");
            D4A.AddEvent(new ESound("veronsc1_D4A_a"));
            D4A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D4A.AddMessage("VERONICA COOPER", "Will you stop making fun of me over this book! But there's actually a software talk by a famous game developer that I really wanted to go to this week. You could come with me, if that's not too mind-numbingly dull for you.");
            D4A.AddMessage("YOU", "Probably not normally my scene, but I'd love to come with you.");
            // Success is added after the success message, so it fires only when the node's events
            // reach it; FireEvent then sets Game1.current_state to the cleared state.
            D4A.AddSuccessMessage("Great job, another date lined up! That fivesome is really shaping up.");
            D4A.AddEvent(new Success());

            D4B.AddMessage("YOU", "There's so many great places to go around this area actually.");
            D4B.AddEvent(new ESound("veronsc1_D4B_a"));
            // Kiss is registered by Veronica but not by KikiClothed.
            D4B.AddEvent(new EmotionChange(Animation.Type.kiss));
            D4B.AddMessage("VERONICA COOPER", "That's really nice of you! There's this software talk by a famous game developer that I really wanted to go to this week. You could come with me, if that's not too geeky for you.");
            D4B.AddMessage("YOU", "That actually sounds very interesting! And I'm not just saying that because I already like you so much. I'll definitely see you then.");
            D4B.AddSuccessMessage("Great job, another date lined up! That fivesome is really shaping up.");
            D4B.AddEvent(new Success());

            D4C.AddEvent(new ESound("veronsc1_D4C_a"));
            D4C.AddEvent(new EmotionChange(Animation.Type.sad));
            D4C.AddMessage("VERONICA COOPER", "No thanks, not sure that's the best way for me to meet people around the neighbourhood. Goodbye.");
            D4C.AddFailureMessage("You actually thought that would work?");
            // FireEvent handles Failure by setting SceneFailedState.fail_message and switching
            // Game1.current_state to the failed state.
            D4C.AddEvent(new Failure());
        }
    }
}
