/*
 * Builds the dialogue graph for one scene out of ConversationNodes. The fields create the option
 * nodes, and the constructor links them into a fixed shape and fills each one with ordered events.
 * The shape runs from head to two openers, which both lead into DECISION2. From there, three
 * choices lead to DECISION3, two lead to DECISION4, and three endings follow. Every path therefore
 * passes through the same decision nodes. Decision nodes have empty option text, so MakeOptions
 * never lists them. Each ending adds a coloured closing message and a Success or Failure event.
 */
using System;
using Fivesome.Characters;

namespace Fivesome.Scripts
{
    public class KristinaMainframe : Script
    {
        #region position defines
        #region Level 1 positions
        // Level 1 positions
        private ConversationNode D1A = new ConversationNode("Why aren't you wearing your glasses today?");
        /// <summary>
        /// These field initialisers run before the base(scene) call, so every node already exists
        /// when the constructor body links them.
        /// </summary>
        private ConversationNode D1B = new ConversationNode("Thank god you're not wearing your glasses again.");
        #endregion
        #region Level 2 positions
        // Level 2 positions
        private ConversationNode DECISION2 = new ConversationNode("");
        #endregion
        #region Level 3 positions
        // Level 3 positions
        private ConversationNode D2A = new ConversationNode("Wow, this actually looks really cool!");
        private ConversationNode D2B = new ConversationNode("I don't get what the big deal is, it just looks like a mess of wires really.");
        private ConversationNode D2C = new ConversationNode("This exhibition must've taken ages to set up.");
        #endregion
        #region Level 4 positions
        // Level 4 positions
        private ConversationNode DECISION3 = new ConversationNode("");
        #endregion
        #region Level 5 positions
        // Level 5 positions
        private ConversationNode D3A = new ConversationNode("Have to admit, I really liked that last exhibit about the world's first computer.");
        private ConversationNode D3B = new ConversationNode("Thank god that's over.");
        #endregion
        #region Level 6 positions
        // Level 6 decisions
        private ConversationNode DECISION4 = new ConversationNode("");
        #endregion
        #region Level 7 Positions
        // Level 7 positions
        private ConversationNode D4A = new ConversationNode("Well, I don't really know any other way to put this so I'm just going to ask.");
        private ConversationNode D4B = new ConversationNode("Okay I've gone to enough of these computer things with you.");
        private ConversationNode D4C = new ConversationNode("I'd really, really like to have a fivesome with you.");            
        #endregion
        #endregion

        /// <summary>
        /// The constructor works in stages: links first, then text per level. Events are stored in
        /// the order they are added, so within a node, messages, sounds and emotion changes keep
        /// the sequence written here.
        /// </summary>
        public KristinaMainframe(Scene scene)
            : base(scene)
        {
            #region define scene structure
            #region Level 0 positions
            // Level 0 positions
            head = new HeadNode("");
            #endregion

            #region build the rest of the structure
            // Level 0 -> Level 1
            head.AddChild(D1A);
            head.AddChild(D1B);

            // Level 1 -> Level 2
            D1A.AddChild(DECISION2);
            // Both openers share one DECISION2, so the level-1 choice only changes the lines on
            // the way, not what follows.
            D1B.AddChild(DECISION2);

            // Level 2 -> Level 3
            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            // MakeOptions walks children in sequence, so the choices appear in AddChild order:
            // D2A, D2B, D2C.
            DECISION2.AddChild(D2C);

            // Level 3 -> Level 4
            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);
            D2C.AddChild(DECISION3);

            // Level 4 -> Level 5
            DECISION3.AddChild(D3A);
            // D3A and D3B are the two level-5 choices; of these, only D3A's events carry no
            // Failure.
            DECISION3.AddChild(D3B);

            // Level 5 -> Level 6
            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);

            // Level 6 -> Level 7
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            // The three endings get no children of their own.
            DECISION4.AddChild(D4C);           

          
            #endregion

            #region add incoming messages to conversation nodes
            // Gives DECISION4 a single event with an empty title and message. MakeTitle and
            // MakeMessage add nothing for it, and max_index is 0 rather than -1.
            DECISION4.AddMessage("");
            #endregion
            #endregion

            #region Level 0 Text
            // Level 0 text
            head.AddMessage("You've got another date lined up with Veronica today, as she wants to take you to the Baller Industries Museum of Old Computers. You've never been the biggest fan of museums but you like Veronica enough to overlook that, and it also sounds like the perfect chance to see if Veronica's up for that fivesome! You head on over to the museum and spot Veronica waiting at the entrance, without her glasses this time.");
            // The same empty event follows the intro text; DECISION2 and DECISION3 also end with
            // one.
            head.AddMessage("");
            #endregion

            #region Level 1 Text
            // Level 1 Text
            D1A.AddMessage("YOU", "I was looking forward to seeing how cute you'd be in them again.");
            // Each ESound sits after the YOU line and before the reply it belongs with, so in
            // event order the sound precedes that reply's text.
            D1A.AddEvent(new ESound("veronsc3_d1a_a"));
            // Emotion changes are ordinary events, placed before the line they accompany.
            D1A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D1A.AddMessage("VERONICA COOPER", "Stop it! But yeah, I'm much more comfortable in my glasses, but I just look too dorky, and we're already going to a museum, so...");           
            D1A.AddMessage("YOU", "I suppose that makes a valid point. I'll just have to deal with my disappointment.");
            D1A.AddEvent(new ESound("veronsc3_d1a_b"));
            D1A.AddMessage("VERONICA COOPER", "Let's go inside...");
            D1B.AddMessage("YOU", "You look so much better without.");
            D1B.AddEvent(new ESound("veronsc3_d1b_a"));
            D1B.AddMessage("VERONICA COOPER", "Oh right, well I know my glasses look so terrible, so I was careful to wake up early enough to put in contacts.");
            D1B.AddMessage("YOU", "Yeah, glasses always just look so dorky.");
            D1B.AddEvent(new ESound("veronsc3_d1b_b"));
            // This branch leaves the expression at sad, while D1A leaves it at laughing.
            D1B.AddEvent(new EmotionChange(Animation.Type.sad));
            D1B.AddMessage("VERONICA COOPER", "Right, well, let's go inside...");
            #endregion

            #region Level 2 Text
            // Level 2 Text
            DECISION2.AddEvent(new EmotionChange(Animation.Type.idle));
            // The idle change just above resets whichever expression level 1 left, since both
            // openers arrive at this node.
            DECISION2.AddMessage("Veronica has taken you to her favourite exhibition, a room with walls covered with antique computer chips.");  
            DECISION2.AddMessage("");
            #endregion

            #region Level 3 Text
            // Level 3 Text
            D2A.AddMessage("YOU", "How many do you think are in here? It would be impossible to count because the chips are so tiny...");
            D2A.AddEvent(new ESound("veronsc3_d2a_a"));
            D2A.AddMessage("VERONICA COOPER", "I know, it's amazing! And I have no idea - thousands, easily are in this room because they're just so small. There's so much detail involved in every single chip, so much programming compressed into a tiny piece of metal...");
            D2A.AddMessage("YOU", "It's cute how much you know about these things.");
            D2A.AddEvent(new ESound("veronsc3_d2a_b"));
            D2A.AddEvent(new EmotionChange(Animation.Type.happy));
            D2A.AddMessage("VERONICA COOPER", "You need to tell me if I go on too much, I just find all this so interesting...");
            // D2B has no opening YOU line; its sound and angry expression come first, before any
            // text.
            D2B.AddEvent(new ESound("veronsc3_d2b_a"));
            D2B.AddEvent(new EmotionChange(Animation.Type.angry));
            D2B.AddMessage("VERONICA COOPER", "It's definitely not just a 'mess of wires', Alex! Do you have any idea how much extreme detail is involved in every single one of these absolutely miniscule chips? It's incomprehensible, really.");
            D2B.AddMessage("YOU", "Hence, I can't comprehend it...");
            D2B.AddEvent(new ESound("veronsc3_d2b_b"));
            D2B.AddMessage("VERONICA COOPER", "Well it doesn't seem like you're even interested enough to try.");
            D2C.AddMessage("YOU", "I feel like I could break one of these microchips just touching them...");
            D2C.AddEvent(new ESound("veronsc3_d2c_a"));
            D2C.AddMessage("VERONICA COOPER", "I know, it's amazing. There's so much detail involved in programming every one of these absolutely tiny microchips, it's so fascinating, don't you agree?");
            D2C.AddMessage("YOU", "It is interesting, but you're sounding a little too interested Veronica!");
            D2C.AddEvent(new ESound("veronsc3_d2c_b"));
            D2C.AddEvent(new EmotionChange(Animation.Type.laughing));
            D2C.AddMessage("VERONICA COOPER", "Hey stop it, don't make fun of me. I'm glad you're not completely bored though.");
            #endregion

            #region Level 4 Text
            // Level 4 Text
            DECISION3.AddMessage("You and Veronica are now just sitting outside the museum after spending the day touring it.");
            DECISION3.AddMessage("");
            #endregion

            #region Level 5 Text
            // Level 5 Text
            D3A.AddMessage("YOU", "I always learn so much when I'm with you.");
            D3A.AddEvent(new ESound("veronsc3_d3a_a"));
            D3A.AddEvent(new EmotionChange(Animation.Type.happy));
            D3A.AddMessage("VERONICA COOPER", "Well I guess I'm just a good influence then.");
            D3A.AddMessage("YOU", "Yeah, you're good for me.  Thanks for bringing me here today. I really like you, you know.");
            D3A.AddEvent(new ESound("veronsc3_d3a_b"));
            // transition is the expression still in place when DECISION4 is reached from D3A.
            D3A.AddEvent(new EmotionChange(Animation.Type.transition));
            D3A.AddMessage("VERONICA COOPER", "I know you do. But I guess I kind of like you too.");
            D3B.AddMessage("YOU", "You always pick the most boring dates.");
            D3B.AddEvent(new ESound("veronsc3_d3b_a"));
            D3B.AddEvent(new EmotionChange(Animation.Type.angry));
            D3B.AddMessage("VERONICA COOPER", "Well, that's actually one of my favourite places ever, and I thought I'd share it with you. But never mind, seeing as you obviously can't seem to appreciate how interesting technology can be!");
            // AddFailureMessage colours this red, and the Failure event follows it, so the message
            // comes before the outcome in event order.
            D3B.AddFailureMessage("She does not seem happy with you, Alex. Pay a little more attention to her interests next time!");
            D3B.AddEvent(new Failure());
            #endregion

            #region Level 7 Text
            // Level 7 Text
            D4A.AddMessage("YOU", "Would you by any chance want to have a fivesome with me? It sounds crazy but it could be fun.");
            D4A.AddEvent(new ESound("veronsc3_d4a_a"));
            // D4A and D4C switch to happy_UW and D4B to angry_UW. Like every Animation.Type used
            // in this script, these are among the reactions the Miko class registers.
            D4A.AddEvent(new EmotionChange(Animation.Type.happy_UW));
            D4A.AddMessage("VERONICA COOPER", "You know what? I don't know if I'd normally say yes, but I guess you deserve something for coming with me all these technology activities. So sure Alex, that sounds fun.");
            // Success text is green, and the Success event comes last, after the message.
            D4A.AddSuccessMessage("Game set and match!");
            D4A.AddEvent(new Success());
            D4B.AddMessage("YOU", "It's about time you did something for me. Let's have a fivesome?");
            D4B.AddEvent(new ESound("veronsc3_d4b_a"));
            D4B.AddEvent(new EmotionChange(Animation.Type.angry_UW));
            D4B.AddMessage("VERONICA COOPER", "What? I wasn't aware that you were coming to these things with me expecting something in return. I thought you just wanted to spend time with me. I guess not Alex, there was clearly another motive all along, goodbye.");
            D4B.AddFailureMessage("Not smooth Alex.");
            D4B.AddEvent(new Failure());
            D4C.AddMessage("YOU", "What do you think?");
            D4C.AddEvent(new ESound("veronsc3_d4c_a"));
            D4C.AddEvent(new EmotionChange(Animation.Type.happy_UW));
            D4C.AddMessage("VERONICA COOPER", "Well... I guess if you 'really, really' want to. I don't mind complying.");
            
            
            // D4C ends exactly like D4A, with the same success message and event.
            D4C.AddSuccessMessage("Game set and match!");
            D4C.AddEvent(new Success());
            #endregion

        }
    }
}
