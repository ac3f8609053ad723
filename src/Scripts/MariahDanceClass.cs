/*
 * Builds the dance-class conversation as a graph of ConversationNode objects under a HeadNode. The
 * head leads to three openers (D1A to D1C), and all three join at DECISION2. DECISION2 offers
 * three options, but only D2A and D2B continue to DECISION3. DECISION3's two options both lead to
 * DECISION4, which has three options. The constructor then fills each node, in order, with
 * messages and events: emotion changes, ESound cues, character changes, and Success or Failure
 * endings. D2C and D4C end in Failure; D4A and D4B end in Success.
 */
using Microsoft.Xna.Framework;

namespace Fivesome.Scripts
{
    public class MariahDanceClass : Script
    {
        /// <summary>
        /// The first set of choices. Each constructor string matches the text repeated in the
        /// trailing comments beside that node's ESound calls.
        /// </summary>
        ConversationNode D1A = new ConversationNode("I'm absolutely atrocious at the waltz.");
        ConversationNode D1B = new ConversationNode("I'm pretty new at this.");
        ConversationNode D1C = new ConversationNode("I'll probably be a professional by the end of today.");

        /// <summary>
        /// The DECISION nodes have empty text and get a single empty message. They act as shared
        /// join points, so every option in the set before them leads to the same next set of
        /// choices.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");
        ConversationNode D2A = new ConversationNode("When did you start dancing? You really seem to be quite a natural.");
        ConversationNode D2B = new ConversationNode("Something about you just brings out the honesty in me.");
        ConversationNode D2C = new ConversationNode("Your footwork is very clumsy, try be a bit neater would you?");

        ConversationNode DECISION3 = new ConversationNode("");
        ConversationNode D3A = new ConversationNode("Really?! I thought I was doing terribly!");
        ConversationNode D3B = new ConversationNode("Well, what can I say, I'm a fast learner.");

        ConversationNode DECISION4 = new ConversationNode("");
        ConversationNode D4A = new ConversationNode("Why don't I take you out sometime?");
        ConversationNode D4B = new ConversationNode("Well I've had fun today, and you obviously have too.");
        ConversationNode D4C = new ConversationNode("My feet are sore from you stepping on them.");

        public MariahDanceClass(Scene scene)
            : base(scene)
        {
            // The head has empty text; it holds the opening narration and the events that bring
            // Mariah on screen.
            head = new HeadNode(""); 
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // All three openers lead to DECISION2, so the first choice changes only the dialogue
            // that follows, not which options come next.
            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);

            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);

            // D2C gets no child; its sequence ends with a Failure event instead.
            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);

            // DECISION3 has only two options, and both continue to DECISION4.
            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);

            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);

            // The three final options: D4A and D4B end in Success, and D4C ends in Failure.
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            // Uses Character.Type.NONE during the two narration messages, then switches to MARIAH
            // in the idle animation. The head ends with an empty message, like the DECISION nodes.
            head.AddEvent(new CharacterChange(Character.Type.NONE));
            head.AddMessage("So still high from the adrenaline rush of already securing two dates, you figure you better sign up for some dance classes in case you need to take one of your girls waltzing.");
            head.AddMessage("The dance teacher is pairing off couples and you've hit the jackpot, she pairs you up with Mariah Milano, a gorgeous girl across the room. She spots you across the room too and you casually stroll over, waving.");
            head.AddEvent(new CharacterChange(Character.Type.MARIAH));
            head.AddEvent(new EmotionChange(Animation.Type.idle));
            head.AddMessage("");
            
            // Each join node gets one empty message.
            DECISION2.AddMessage("");DECISION3.AddMessage("");DECISION4.AddMessage("");
            D1A.AddMessage("YOU", "You will literally have to carry me across the dancefloor.");
            D1A.AddEvent(new EmotionChange(Animation.Type.laughing));
            // Each node in this script plays an "_a" cue before Mariah's first reply and a "_b"
            // cue before her second. The pattern is "mariahsc1_" plus the node's lower-case
            // decision and letter, here "d1a".
            D1A.AddEvent(new ESound("mariahsc1_d1a_a")); //"I'm absolutely atrocious at the waltz."
            D1A.AddMessage("MARIAH MILANO", "Don't worry, I'm not terribly good myself. I'm actually more of a rock and roll kind of girl, but I just find the waltz is so relaxing.");
            D1A.AddMessage("YOU", "I'm sure you're really good at it, you've got the body of a dancer.");
            D1A.AddEvent(new EmotionChange(Animation.Type.happy));
            D1A.AddEvent(new ESound("mariahsc1_d1a_b")); //"I'm absolutely atrocious at the waltz."
            D1A.AddMessage("MARIAH MILANO", "Have you been checking me out already?");

            // The same shape as D1A: the player's line goes on, Mariah answers, the player adds a
            // line, and Mariah answers again. The emotion and sound for each reply are added just
            // before it.
            D1B.AddMessage("YOU", "Will probably accidentally trip you up a few times.");
            D1B.AddEvent(new EmotionChange(Animation.Type.happy));
            D1B.AddEvent(new ESound("mariahsc1_d1b_a")); //"I'm pretty new at this."
            D1B.AddMessage("MARIAH MILANO", "Don't worry about it, I was the same when I first started. You'll learn quickly I'm sure.");
            D1B.AddMessage("YOU", "It doesn't help that I'm extra nervous because you're so pretty.");
            D1B.AddEvent(new EmotionChange(Animation.Type.laughing));
            D1B.AddEvent(new ESound("mariahsc1_d1b_b")); //"I'm pretty new at this."
            D1B.AddMessage("MARIAH MILANO", "Wow, three seconds after we've just met and you're already hitting on me?");

            // Unlike D1A and D1B, D1C starts with Mariah's reply and has no opening YOU line.
            D1C.AddEvent(new ESound("mariahsc1_d1c_a")); //"I'll probably be a professional by the end of today."
            D1C.AddMessage("MARIAH MILANO", "Really, a professional? You've set your goals quite high.");
            D1C.AddMessage("YOU", "I'm pretty ambitious. I'll probably be better than you after this lesson, if I'm honest.");
            // The angry emotion comes after the boastful YOU line and before Mariah's curt reply.
            D1C.AddEvent(new EmotionChange(Animation.Type.angry));
            D1C.AddEvent(new ESound("mariahsc1_d1c_b")); //"I'll probably be a professional by the end of today."
            D1C.AddMessage("MARIAH MILANO", "Sure, whatever. Let's just start.");

            // D2A opens on inlove before any YOU line, with the "_a" cue just ahead of Mariah's
            // answer.
            D2A.AddEvent(new EmotionChange(Animation.Type.inlove));
            D2A.AddEvent(new ESound("mariahsc1_d2a_a")); //"When did you start dancing? You really seem to be quite a natural."
            D2A.AddMessage("MARIAH MILANO", "Well, I've been dancing ever since I was a little girl. It's just something I really love to do, all kinds of dance. Why did you suddenly decide to start?");
            D2A.AddMessage("YOU", "Um, definitely not to meet pretty girls, like yourself.");
            D2A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D2A.AddEvent(new ESound("mariahsc1_d2a_b")); //"When did you start dancing? You really seem to be quite a natural."
            D2A.AddMessage("MARIAH MILANO", "Really, definitely not? You're not doing so bad for a beginner by the way.");
            // D2B sets laughing twice, once before each of Mariah's replies, and each time is
            // paired with a different cue.
            D2B.AddMessage("YOU", "Maybe it's that you're so beautiful.");
            D2B.AddEvent(new EmotionChange(Animation.Type.laughing));
            D2B.AddEvent(new ESound("mariahsc1_d2b_a")); //"Something about you just brings out the honesty in me."
            D2B.AddMessage("MARIAH MILANO", "Wow, you must think you're quite the sweet-talker. Pity those lines don't work on me.");
            D2B.AddMessage("YOU", "No? Not even 'I'm being swept away by your dancing feet'? I must admit, I don't have many dance-related lines though, maybe that's why you're resisting so successfully.");
            D2B.AddEvent(new EmotionChange(Animation.Type.laughing));
            D2B.AddEvent(new ESound("mariahsc1_d2b_b")); //"Something about you just brings out the honesty in me."
            D2B.AddMessage("MARIAH MILANO", "Those are terrible! You're not doing terrible for a beginner by the way, I'm impressed with your footwork.");
            // The events are added in this order: the angry emotion, the cue, then Mariah's
            // message.
            D2C.AddMessage("YOU", "I feel like I'm dancing with a toddler.");
            D2C.AddEvent(new EmotionChange(Animation.Type.angry));
            D2C.AddEvent(new ESound("mariahsc1_d2c_a")); //"Your footwork is very clumsy, try be a bit neater would you?"
            D2C.AddMessage("MARIAH MILANO", "Why don't you go find yourself another partner then?");
            // The failure ending: the character switches to NONE, a failure message follows, and
            // the Failure event comes last. D4C repeats this sequence.
            D2C.AddEvent(new CharacterChange(Character.Type.NONE));
            D2C.AddFailureMessage("Probably not the best idea to insult a girl's passion, especially when you don't really know anything about it.");
            D2C.AddEvent(new Failure());

            // D3A and D3B both end by leading to DECISION4, so neither option can fail here.
            D3A.AddMessage("YOU", "But that must just mean you're a pretty great teacher then.");
            D3A.AddEvent(new EmotionChange(Animation.Type.inlove));
            D3A.AddEvent(new ESound("mariahsc1_d3a_a")); //"Really?! I thought I was doing terribly!"
            D3A.AddMessage("MARIAH MILANO", "Why, thank you Alex. Aren't you just the charmer?");
            D3A.AddMessage("YOU", "I get that a lot.");
            D3A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D3A.AddEvent(new ESound("mariahsc1_d3a_b")); //"Really?! I thought I was doing terribly!"
            D3A.AddMessage("MARIAH MILANO", "Wow, and modest. You must really be the whole package.");
            D3B.AddMessage("YOU", "You're not dancing too terribly yourself, I suppose.");
            D3B.AddEvent(new EmotionChange(Animation.Type.laughing));
            D3B.AddEvent(new ESound("mariahsc1_d3b_a")); //"Well, what can I say, I'm a fast learner."
            D3B.AddMessage("MARIAH MILANO", "Thank you Alex, I'm glad my incompetent dancing level is managing to keep up with you.");
            D3B.AddMessage("YOU", "I'm joking, this is much more fun than I thought it would be.");
            D3B.AddEvent(new EmotionChange(Animation.Type.inlove));
            D3B.AddEvent(new ESound("mariahsc1_d3b_b")); //"Well, what can I say, I'm a fast learner."
            D3B.AddMessage("MARIAH MILANO", "Well obviously because you're paired up with me. But I guess today is more fun than usual.");

            // The success ending: the dialogue finishes, then a success message, then the Success
            // event. D4B ends the same way.
            D4A.AddMessage("YOU", "Anywhere you want, we can go dancing, get dinner, whatever.");
            D4A.AddEvent(new EmotionChange(Animation.Type.happy));
            D4A.AddEvent(new ESound("mariahsc1_d4a_a")); //"Why don't I take you out sometime?"
            D4A.AddMessage("MARIAH MILANO", "Well, okay. I was looking for someone to go to this concert with this Friday, there's this rock band playing and I love them. Come with me?");
            D4A.AddMessage("YOU", "I'd love to.");
            // The "_b" cue here has no emotion change before it, so Mariah keeps the happy
            // animation set above.
            D4A.AddEvent(new ESound("mariahsc1_d4a_b"));
            D4A.AddMessage("MARIAH MILANO", "Okay. well, then see you then.");
            D4A.AddSuccessMessage("Great work, another date in the bag! Pretty impressive Alex, you're doing much better than you originally expected!");
            D4A.AddEvent(new Success());
            D4B.AddMessage("YOU", "Let me take you out?");
            D4B.AddEvent(new EmotionChange(Animation.Type.laughing));
            D4B.AddEvent(new ESound("mariahsc1_d4b_a")); //"Well I've had fun today, and you obviously have too."
            D4B.AddMessage("MARIAH MILANO", "I'll be honest, you're a little too full of yourself for my taste, but I suppose mildly amusing, so I'll give you a shot. Let's go to that rock concert playing this Friday?");
            D4B.AddMessage("YOU", "My superfluous confidence is only to disguise my extreme insecurity talking to pretty girls like you. But yes, I'll be there!");
            D4B.AddEvent(new EmotionChange(Animation.Type.laughing));
            D4B.AddEvent(new ESound("mariahsc1_d4b_b")); //"Well I've had fun today, and you obviously have too."
            D4B.AddMessage("MARIAH MILANO", "Okay, I'll see you then.");
            D4B.AddSuccessMessage("Great work another date in the bag! Pretty impressive Alex, you're doing much better than you originally expected!");
            D4B.AddEvent(new Success());
            // The player's line carries on from the D4C choice text before Mariah turns him down.
            // There is no emotion change before her reply.
            D4C.AddMessage("YOU", "What are you doing this weekend?");
            D4C.AddEvent(new ESound("mariahsc1_d4c_a")); //"My feet are sore from you stepping on them."
            D4C.AddMessage("MARIAH MILANO", "Do you always insult girls just before you ask them out? Not sure how that's worked out for you any other time but no thanks.");
            // The same failure sequence as D2C: Mariah is hidden, then the failure message and the
            // Failure event.
            D4C.AddEvent(new CharacterChange(Character.Type.NONE));
            D4C.AddFailureMessage("Unsuccessful. She's got a point, not sure girls like to be insulted right before being asked out.");
            D4C.AddEvent(new Failure());
        }
    }
}
