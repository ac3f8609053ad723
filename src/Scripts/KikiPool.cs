/*
 * Builds the pool conversation with Kiki as a chain of four rounds of choices. Each round's
 * options all lead into one empty DECISION node, which then offers the next round, so the tree
 * narrows back to a single point between rounds instead of fanning out. Each option node carries
 * the lines, emotion changes and voice clips that play when it is picked. Some options end with a
 * Failure or Success event plus a matching message. The head node opens with narration and then
 * brings Kiki on screen.
 */
using System;
using System.Linq;
using Fivesome.Characters;

namespace Fivesome.Scripts
{
    class KikiPool : Script
    {

        //--Day 1 choice one
        ConversationNode D1A = new ConversationNode("Do you need someone to help put your sunscreen on for you?");
        /// <summary>
        /// The text given to each option node is the choice as shown to the player. A "YOU" message
        /// added to the node later reads on from that text.
        /// </summary>
        ConversationNode D1B = new ConversationNode("Nice bikini. Although kind of more curious what's underneath.");
        ConversationNode D1C = new ConversationNode("Isn't it a bit of a waste to go all the way to the pool but not actually get in?");

        /// <summary>
        /// Empty join node: D1A, D1B and D1C all become its parents, and it holds the three
        /// round-two options.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");



        //--Day 1 choice two
        ConversationNode D2A = new ConversationNode("But really, you should get into the pool with me.");
        ConversationNode D2B = new ConversationNode("What's taking you so long ask my name?");
        ConversationNode D2C = new ConversationNode("Actually I was going to challenge you to a race.");

        ConversationNode DECISION3 = new ConversationNode("");

        //--Day 1 choice three
        ConversationNode D3A = new ConversationNode("Well it's very nice to meet you Kiki.");
        ConversationNode D3B = new ConversationNode("I will swear to my dying day that I have the agility of a dolphin and the speed of a shark.");
        ConversationNode D3C = new ConversationNode("Okay, you got me. I actually hate the outdoors.");

        ConversationNode DECISION4 = new ConversationNode("");

        //--Day 1 choice four
        ConversationNode D4A = new ConversationNode("In fact, would you want to join me for a hike tomorrow?");
        ConversationNode D4B = new ConversationNode("In fact, I'm going up Mt. Baller tomorrow.");
        ConversationNode D4C = new ConversationNode("I'm going on a hike tomorrow, you're coming.");

        /// <summary>
        /// Node fields are initialised before this body runs, so every node already exists when it
        /// is linked below.
        /// </summary>
        public KikiPool(Scene scene)
            : base(scene)
        {

            // Chain shape: head → D1A/D1B/D1C → DECISION2 → D2A/D2B/D2C → DECISION3 → D3A/D3B/D3C
            // → DECISION4 → D4A/D4B/D4C.
            head = new HeadNode("");
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);

            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);

            // D2B is linked to DECISION3 like its siblings even though its own content below ends
            // in Failure. D3C does the same with DECISION4.
            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);
            D2C.AddChild(DECISION3);

            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);


            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);
            D3C.AddChild(DECISION4);

            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);



                

            // Each join node gets exactly one empty message, matching the empty message that
            // closes head.
            DECISION2.AddMessage("");
            DECISION3.AddMessage("");
            DECISION4.AddMessage("");

            // No character is set during the two narration messages. Kiki's bikini character is
            // switched in only after them, and an empty message follows.
            head.AddEvent(new CharacterChange(Character.Type.NONE));
            head.AddMessage("So fresh from the thrill of scoring your date with Miko, you decide to hit the pool and do some laps.  After all, you want to be in shape for the ladies.");
            head.AddMessage("Your luck seems to be getting even better, as there seems to be a beautiful girl tanning on a sunchair.  If you want that fivesome, you better collect some more numbers. You casually swim on over and smile when she catches your eye.");
            head.AddEvent(new CharacterChange(Character.Type.KIKI_BIKINI));
            head.AddMessage("");

            // Within an option, each EmotionChange and ESound is added just before the line it
            // goes with. Sound keys follow the node name plus a letter per voiced line, so D1A's
            // two replies use "kikisc1_d1a_a" and "kikisc1_d1a_b".
            D1A.AddMessage("YOU", "I'm very aware of the dangers of skin cancer and it'd be a shame for it to happen to someone as pretty as you.");
            D1A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D1A.AddEvent(new ESound("kikisc1_d1a_a"));
            D1A.AddMessage("ATTRACTIVE WOMAN", "I guess that's one of the more original lines I've heard, so I suppose you deserve some credit.");
            D1A.AddMessage("YOU", "Well, was genuinely concerned about your wellbeing but I guess I'll take the compliment.");
            D1A.AddEvent(new EmotionChange(Animation.Type.happy));
            D1A.AddEvent(new ESound("kikisc1_d1a_b"));
            D1A.AddMessage("ATTRACTIVE WOMAN", "Thank you for caring so nobly about my health, stranger.");

            // D1B has no "YOU" follow-up: the choice text alone is the player's line, and Kiki
            // answers once.
            D1B.AddEvent(new ESound("kikisc1_d1b_a"));
            D1B.AddMessage("ATTRACTIVE WOMAN", "Not too interested in showing you, so you're just going to have to live with that curiosity.");


            D1C.AddEvent(new EmotionChange(Animation.Type.sad));
            D1C.AddEvent(new ESound("kikisc1_d1c_a"));
            D1C.AddMessage("ATTRACTIVE WOMAN", "Excuse me? How do you know I haven't just finished a thousand laps before you got here?");
            D1C.AddMessage("YOU", "Aha, so you noticed I just got here, watching me from afar now are we? That would be creepy if you weren't so beautiful.");
            D1C.AddEvent(new EmotionChange(Animation.Type.idle));
            D1C.AddEvent(new ESound("kikisc1_d1c_b"));
            D1C.AddMessage("ATTRACTIVE WOMAN", "Yeah okay, smart-talker.");

            D2A.AddMessage("YOU", "Sorry, I'm Alex. We can race laps, splash around, fall in love et cetera.");
            D2A.AddEvent(new EmotionChange(Animation.Type.happy));
            D2A.AddEvent(new ESound("kikisc1_d2a_a"));
            D2A.AddMessage("ATTRACTIVE WOMAN", "I'll save us some time and tell you now, I'd win the race, I don't mind if we 'splash around' but you'd fall in love with me and it'd be unrequited.");

            D2B.AddMessage("YOU", "I don't have all day to stay and chat you know.");
            D2B.AddEvent(new ESound("kikisc1_d2b_a"));
            D2B.AddMessage("ATTRACTIVE WOMAN", "Maybe I don't want to know it? In fact, I'd appreciate it if you leave me alone now.");
            // The failure message is added before the Failure event, the same order every failing
            // option here uses.
            D2B.AddFailureMessage("Try be a little more tactful next time - after all, you are just meeting her for the first time and first impressions are important.");
            D2B.AddEvent(new Failure());

            // D2C is where she gives her name, and from here the speaker label is "KIKI DAIRE"
            // instead of "ATTRACTIVE WOMAN". All D3 and D4 options use the new label, whichever D2
            // option led to them.
            D2C.AddMessage("YOU", "But I realised I haven't even asked your name yet. I'm Alex by the way. And about the race, there'd be no point as I already know I'd win.");
            D2C.AddEvent(new EmotionChange(Animation.Type.idle));
            D2C.AddEvent(new ESound("kikisc1_d2c_a"));
            D2C.AddMessage("ATTRACTIVE WOMAN", "I'm Kiki and you clearly don't know who you're dealing with, because I'm actually a freestyle champion. So I'm quite sure I'd win, Alex.");
            D2C.AddMessage("YOU", "That's such a coincidence! I'm an Olympic gold medalist for breaststroke actually. It's so pleasant to meet someone of the same ridiculously high athletic standard for once.");
            D2C.AddEvent(new EmotionChange(Animation.Type.idle));
            D2C.AddEvent(new ESound("kikisc1_d2c_b"));
            D2C.AddMessage("KIKI DAIRE", "I would be impressed if that were actually true.");

            // D3A and D3B both end with her asking about other sports, which the shared round-four
            // options then answer.
            D3A.AddMessage("YOU", "And okay I'll admit I'm probably the slowest swimmer you'll ever meet, so that race is probably not a great idea.");
            D3A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D3A.AddEvent(new ESound("kikisc1_d3a_a"));
            D3A.AddMessage("KIKI DAIRE", "Aha! Well at least you're finally being honest. I suppose that deserves some commendation. So are you equally terrible at all sports?");

            D3B.AddMessage("YOU", "Hence, I can probably out swim anything and anyone, but yeah, let's definitely not test that theory.");
            D3B.AddEvent(new EmotionChange(Animation.Type.laughing));
            D3B.AddEvent(new ESound("kikisc1_d3b_a"));
            D3B.AddMessage("KIKI DAIRE", "Okay, sure. So are there any other sports you're just as athletically gifted at?");

            // D3C is the round-three failure and follows the same pattern as D2B: linked onward,
            // yet ending in a failure message and a Failure event.
            D3C.AddMessage("YOU", "Am only at the pool to pick up chicks.");
            D3C.AddEvent(new EmotionChange(Animation.Type.idle));
            D3C.AddEvent(new ESound("kikisc1_d3c_a"));
            D3C.AddMessage("KIKI DAIRE", "Okay I can't imagine hating the outdoors, I love it! And you're not really very subtle if you are indeed trying to 'pick me up'.");
            D3C.AddFailureMessage("She turns around on her deck chair so her back is facing you, essentially ending the conversation. Try be a little more subtle next time");
            D3C.AddEvent(new Failure());

            // D4A and D4B both end with the same success message and a Success event. D4C is the
            // only last-round option that fails.
            D4A.AddMessage("YOU", "I actually extremely enjoy hiking. I'm going up Mt. Baller, it's meant to be quite a steep trail. Feel free to refuse, but know that that'll only confirm you don't think you'll be able to handle it.");
            D4A.AddEvent(new EmotionChange(Animation.Type.happy));
            D4A.AddEvent(new ESound("kikisc1_d4a_a"));
            D4A.AddMessage("KIKI DAIRE", "Sure, sounds like fun. But I think you'll find that you'll have to keep up with me, Alex!");
            D4A.AddSuccessMessage("All right! Scored another date in the same day. Let's hope your luck isn't running out just yet");
            D4A.AddEvent(new Success());

            D4B.AddMessage("YOU", "I'm a total boss at hiking. I'm usually too fast to hike with anyone else, but I'd love for you to come along.");
            D4B.AddEvent(new EmotionChange(Animation.Type.happy));
            D4B.AddEvent(new ESound("kikisc1_d4b_a"));
            D4B.AddMessage("KIKI DAIRE", "Well, okay that could be fun. And that's a coincidence because actually I'm normally too fast for all the other hikers. So I'll be extremely unimpressed if you can't keep up.");
            D4B.AddSuccessMessage("All right! Scored another date in the same day. Let's hope your luck isn't running out just yet");
            D4B.AddEvent(new Success());
            
            // Like D1B, D4C has no "YOU" follow-up, so Kiki answers the choice text directly.
            D4C.AddEvent(new EmotionChange(Animation.Type.idle));
            D4C.AddEvent(new ESound("kikisc1_d4c_a"));
            D4C.AddMessage("KIKI DAIRE", "Sorry, what? I don't think I'm free, and I've only just met you so I don't really appreciate the ordering around.");
            D4C.AddFailureMessage("Try being a little more charming when you're asking a girl out");
            D4C.AddEvent(new Failure());
        }
    }
}
