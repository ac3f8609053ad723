/*
 * Builds the dinner conversation with Miko as a node graph, using the same join pattern as the
 * other scripts: each set of options leads to a shared empty DECISION node. All three openers lead
 * to DECISION2. All three DECISION2 options, and all three DECISION3 options, link onward, and
 * DECISION4 offers two. The node sequences end in Failure at D2B, D3C and D4B, and in Success only
 * at D4A. The head has no messages; its only events put Miko on screen, idle.
 */
namespace Fivesome.Scripts
{
    class MikoYourPlace : Script
    {
        /// <summary>
        /// The opening choices. Each one's text is repeated in the trailing comment beside its
        /// first ESound call.
        /// </summary>
        ConversationNode D1A = new ConversationNode("Hey beautiful, let me take your coat."); 
        ConversationNode D1B = new ConversationNode("Where the hell have you been?");
        ConversationNode D1C = new ConversationNode("Hi, just put your coat anywhere.");

        /// <summary>
        /// An empty join node. All three opening options lead here.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");
        ConversationNode D2A = new ConversationNode("Is the fish okay?");
        ConversationNode D2B = new ConversationNode("The fish tastes a bit funny now it's been left out for so long.");
        ConversationNode D2C = new ConversationNode("What do you think of the fish?");

        ConversationNode DECISION3 = new ConversationNode("");
        ConversationNode D3A = new ConversationNode("So I'm really glad you're finally over...");
        ConversationNode D3B = new ConversationNode("I love what you're wearing today...");
        ConversationNode D3C = new ConversationNode("The fish has really upset my stomach.");

        /// <summary>
        /// The last join node. It has only two options: D4A succeeds and D4B fails.
        /// </summary>
        ConversationNode DECISION4 = new ConversationNode("");
        ConversationNode D4A = new ConversationNode("I've been meaning to ask you, would you want to have a fivesome?");
        ConversationNode D4B = new ConversationNode("This would be much more fun if there were more girls.");
        public MikoYourPlace(Scene scene)
            : base(scene)
        {
            head = new HeadNode("");
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // Every opener reaches DECISION2, so the greeting changes only the dialogue that
            // follows, not which options come next.
            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);

            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);

            // D2A, D2B and D2C are all given DECISION3 as their child.
            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);
            D2C.AddChild(DECISION3);

            // The three DECISION3 options.
            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);

            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);
            D3C.AddChild(DECISION4);

            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);

            // Each join node gets a single empty message.
            DECISION2.AddMessage(""); DECISION3.AddMessage(""); DECISION4.AddMessage("");
            // The head has no messages, only these two events, so Miko appears idle from the
            // start.
            head.AddEvent(new CharacterChange(Character.Type.MIKO));
            head.AddEvent(new EmotionChange(Animation.Type.idle));
            // Cue names follow "mikosc3_" plus the decision and letter, with "_a" and "_b" for
            // Miko's first and second replies.
            D1A.AddEvent(new ESound("mikosc3_d1a_a")); //"Hey beautiful, let me take your coat."
            D1A.AddMessage("MIKO SINZ", "Hi you, I'm so sorry I'm late, there was a new collection in one of my favourites stores today and I just lost track of time...");
            D1A.AddMessage("YOU", "Don't worry about it, let me bring in our dinner.");
            D1A.AddEvent(new EmotionChange(Animation.Type.happy));
            D1A.AddEvent(new ESound("mikosc3_d1a_b"));
            D1A.AddMessage("MIKO SINZ", "You made dinner? You're spoiling me.");

            // D1B switches to sad before its first cue, and the emotion stays unchanged through
            // the "_b" cue that follows.
            D1B.AddEvent(new EmotionChange(Animation.Type.sad));
            D1B.AddEvent(new ESound("mikosc3_d1b_a")); //"Where the hell have you been?"
            D1B.AddMessage("MIKO SINZ", "Sorry. I was at a store and lost track of time! I didn't realise you'd be this angry...");
            D1B.AddMessage("YOU", "Well I made dinner and now it's cold.");
            D1B.AddEvent(new ESound("mikosc3_d1b_b"));
            D1B.AddMessage("MIKO SINZ", "Sorry, have I ruined our evening?");
            // D1C sets happy first, then has a YOU line before its single cue and reply.
            D1C.AddEvent(new EmotionChange(Animation.Type.happy));
            D1C.AddMessage("YOU", "I'm just going to reheat our dinner 'cause I think it might be a bit cold now.");
            D1C.AddEvent(new ESound("mikosc3_d1c_a")); //"Hi, just put your coat anywhere."
            D1C.AddMessage("MIKO SINZ", "Oh I'm so sorry I'm late - just got too caught up shopping in a store! That's lovely of you to make dinner though.");

            D2A.AddMessage("YOU", "I'm not a very good cook, but just thought I'd make a little bit of extra effort to do something different...");
            D2A.AddEvent(new EmotionChange(Animation.Type.happy));
            D2A.AddEvent(new ESound("mikosc3_d2a_a")); //"Is the fish okay?"
            D2A.AddMessage("MIKO SINZ", "It's great, I really appreciate the extra effort. Maybe sometime we could make dinner together, I love to cook.");
            D2A.AddMessage("YOU", "Or you could make dinner and I'll just learn by watching you from afar, it'll probably turn out a lot tastier that way...");
            D2A.AddEvent(new ESound("mikosc3_d2a_b")); //"Is the fish okay?"
            D2A.AddMessage("MIKO SINZ", "You're not giving yourself enough credit!");

            // The only D2 option with a failure sequence: anger, Miko's reply, the character
            // switches to NONE, then the failure message and the Failure event.
            D2B.AddEvent(new EmotionChange(Animation.Type.angry));
            D2B.AddEvent(new ESound("mikosc3_d2b_a")); //"The fish tastes a bit funny now it's been left out for so long."
            D2B.AddMessage("MIKO SINZ", "I said I was sorry, Alex. When are you going to drop it? In fact, I think I'm just going to leave.");
            D2B.AddEvent(new CharacterChange(Character.Type.NONE));
            D2B.AddFailureMessage("Miko walks out of your apartment. You are alone, with two plates of cold fish.");
            D2B.AddEvent(new Failure());
            // D2C adds the cue before the laughing emotion, the reverse of the order used in D2A.
            D2C.AddMessage("YOU", "Hopefully we don't get food poisoning tonight, I'm not sure how capable of chef I am...");
            D2C.AddEvent(new ESound("mikosc3_d2c_a")); //"What do you think of the fish?"
            D2C.AddEvent(new EmotionChange(Animation.Type.laughing));
            D2C.AddMessage("MIKO SINZ", "Trust me, this is not food poisoning standard at all! In fact, it tastes great.");
            D2C.AddMessage("YOU", "I can't tell if you're lying so I'm just going to trust you.");
            D2C.AddEvent(new ESound("mikosc3_d2c_b")); //"What do you think of the fish?"
            D2C.AddMessage("MIKO SINZ", "You should, I never lie...");

            // D3A and D3B both switch to the transition animation partway through their dialogue.
            D3A.AddEvent(new EmotionChange(Animation.Type.happy));
            D3A.AddMessage("YOU", "I wanted to ask you to come back with me after the other night at the bar. I had a lot of fun with you.");
            D3A.AddEvent(new ESound("mikosc3_d3a_a")); //"So I'm really glad you're finally over..."
            D3A.AddMessage("MIKO SINZ", "Really? Well why didn't you ask me to come back with you?");
            D3A.AddEvent(new EmotionChange(Animation.Type.transition));
            D3A.AddEvent(new ESound("mikosc3_d3a_b")); //"So I'm really glad you're finally over..."
            D3A.AddMessage("MIKO SINZ", "I had a lot of fun with you too...");
            D3B.AddMessage("YOU", "But I guess it doesn't make much of a difference when you look great in everything, right?");
            D3B.AddEvent(new ESound("mikosc3_d3b_a")); //"I love what you're wearing today..."
            D3B.AddMessage("MIKO SINZ", "Well, what about when I'm not wearing anything?");
            D3B.AddEvent(new EmotionChange(Animation.Type.transition));
            D3B.AddMessage("YOU", "Even better, obviously.");
            D3B.AddEvent(new ESound("mikosc3_d3b_b")); //"I love what you're wearing today..."
            D3B.AddMessage("MIKO SINZ", "Thank you.");
            // The failure ending for DECISION3: a sad reply, then NONE, the failure message and
            // the Failure event.
            D3C.AddMessage("YOU", "I think I might throw up.");
            D3C.AddEvent(new EmotionChange(Animation.Type.sad));
            D3C.AddEvent(new ESound("mikosc3_d3c_a")); //"The fish has really upset my stomach."
            D3C.AddMessage("MIKO SINZ", "Oh god, are you okay? Should we get you some medicine, or do you want to go to the bathroom? Rest here, I'll go get a bucket from the kitchen, just in case you do throw up!");
            D3C.AddEvent(new CharacterChange(Character.Type.NONE));
            D3C.AddFailureMessage("And just like that, you killed the mood. There's no way you can ask for the fivesome now.");
            D3C.AddEvent(new Failure());

            // D4A sets happy_UW and gives Miko one reply; there is no YOU line in this node.
            D4A.AddEvent(new EmotionChange(Animation.Type.happy_UW));
            D4A.AddEvent(new ESound("mikosc3_d4a_a")); //"I've been meaning to ask you, would you want to have a fivesome?"
            D4A.AddMessage("MIKO SINZ", "That does sound like fun, Alex.");
            // The success message, then the Success event, make this the only winning ending in
            // the script.
            D4A.AddSuccessMessage("Look at you Alex, already got half the girls to agree to this fivesome! Just two more to go now.");
            D4A.AddEvent(new Success());
            D4B.AddMessage("YOU", "Let's have a fivesome!");
            // D4B sets angry_UW before Miko's refusal, then runs the usual NONE, failure message
            // and Failure sequence.
            D4B.AddEvent(new EmotionChange(Animation.Type.angry_UW));
            D4B.AddEvent(new ESound("mikosc3_d4b_a")); //"This would be much more fun if there were more girls."
            D4B.AddMessage("MIKO SINZ", "What the hell! What do you mean more fun, because it's boring with just me? Why don't you go have your fivesome, but count me out.");
            D4B.AddEvent(new CharacterChange(Character.Type.NONE));
            D4B.AddFailureMessage("Ah, so close! But it's a delicate question, so be sure to phrase it nicely.");
            D4B.AddEvent(new Failure());
        }
    }
}
