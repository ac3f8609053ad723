/*
 * Builds the evening at Mariah's place as four rounds of choices joined by empty DECISION nodes.
 * Rounds one and three offer three options, and rounds two and four offer two. The head narration
 * sets up the visit, round one picks a gift, and the last round is the fivesome request. Only D3C
 * and D4B end in Failure, and D4A is the single Success, so any gift and either round-two remark
 * lets the conversation carry on.
 */
using System;
using System.Linq;
using Fivesome.Characters;

namespace Fivesome.Scripts
{
    class MariahHerPlace : Script
    {

        //--Day 1 choice one
        ConversationNode D1A = new ConversationNode("A fine bottle of white wine");
        /// <summary>
        /// Round-one option texts name a gift rather than a spoken line. None of D1A–D1C adds a
        /// "YOU" line before Mariah answers.
        /// </summary>
        ConversationNode D1B = new ConversationNode("A bouquet of flowers");
        ConversationNode D1C = new ConversationNode("Nothing.");

        /// <summary>
        /// Join node for all three gifts; it offers only D2A and D2B.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");



        //--Day 1 choice two
        ConversationNode D2A = new ConversationNode("I really like what you've done with the place by the way.");
        ConversationNode D2B = new ConversationNode("I didn't realise you were so into art. Who painted this piece?");

        ConversationNode DECISION3 = new ConversationNode("");

        //--Day 1 choice three
        
        ConversationNode D3A = new ConversationNode("Well, I haven't been able to stop thinking about you since that concert.");
        ConversationNode D3B = new ConversationNode("Well, just letting you know how interesting I find you.");
        ConversationNode D3C = new ConversationNode("Anyway, got anything to eat?");

        ConversationNode DECISION4 = new ConversationNode("");

        //--Day 1 choice four

        ConversationNode D4A = new ConversationNode("Would you possibly consider having a fivesome with me?");
        ConversationNode D4B = new ConversationNode("I've already organized a fivesome that you're coming to.");

        /// <summary>
        /// Chain shape: head → D1A/D1B/D1C → DECISION2 → D2A/D2B → DECISION3 → D3A/D3B/D3C →
        /// DECISION4 → D4A/D4B.
        /// </summary>
        public MariahHerPlace(Scene scene)
            : base(scene)
        {

            head = new HeadNode("");
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);

            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);

            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);

            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);


            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);
            D3C.AddChild(DECISION4);

            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);



                

            // Each join node holds one empty message, like the joins in the pool script.
            DECISION2.AddMessage("");
            DECISION3.AddMessage("");
            DECISION4.AddMessage("");

            // Unlike the pool script, head adds no CharacterChange events, only the opening
            // narration.
            head.AddMessage("You've finally got an invitation back to Mariah's place tonight and you can't wait. You've just finished getting ready but like any great houseguest, you know you should also bring a gift");
            // The emotion change and voice clip are added before the line they go with. Sound keys
            // are "mariahsc3_" plus the node name and a letter per voiced line, so D1A's two
            // Mariah lines end in _a and _b.
            D1A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D1A.AddEvent(new ESound("mariahsc3_d1a_a")); 
            D1A.AddMessage("MARIAH MILANO", "Are you trying to get me drunk? I'm onto you, Alex. Don't think you'll be taking advantage of me tonight!");
            D1A.AddMessage("YOU", "Of course not! Well, unless...");
            D1A.AddEvent(new ESound("mariahsc3_d1a_b"));
            D1A.AddMessage("MARIAH MILANO", "I'm kidding, thank you.");

            D1B.AddEvent(new EmotionChange(Animation.Type.inlove));
            D1B.AddEvent(new ESound("mariahsc3_d1b_a"));
            D1B.AddMessage("MARIAH MILANO", "Thank you! I'm not used to flowers, not really a very girly girl normally.");
            D1B.AddMessage("YOU", "Sorry, I didn't know what else to bring! I hope this isn't too much.");
            D1B.AddEvent(new ESound("mariahsc3_d1b_b"));
            D1B.AddMessage("MARIAH MILANO", "No, they're beautiful, thank you.");

            // D1C, bringing nothing, still leads to DECISION2 with no failure; Mariah only hints
            // that gifts are welcome.
            D1C.AddEvent(new EmotionChange(Animation.Type.idle));
            D1C.AddEvent(new ESound("mariahsc3_d1c_a"));
            D1C.AddMessage("MARIAH MILANO", "Hi! You're early, I was just about to go out and get some wine for us actually.");
            D1C.AddMessage("YOU", "Oh god I should've brought some, I didn't realise...");
            D1C.AddEvent(new EmotionChange(Animation.Type.idle));
            D1C.AddEvent(new ESound("mariahsc3_d1c_b"));
            D1C.AddMessage("MARIAH MILANO", "That's okay, I just remembered I still have half an open bottle in the fridge, although girls always do like gifts...");






            
            
            

            // From round two on, the option text is the player's spoken line, so D2A and D2B go
            // straight to Mariah's reply.
            D2A.AddEvent(new EmotionChange(Animation.Type.happy));
            D2A.AddEvent(new ESound("mariahsc3_d2a_a"));
            D2A.AddMessage("MARIAH MILANO", "That's sweet of you. I'm really into art and music, so I like to think I've dedicated the place accordingly so.");
            D2A.AddMessage("YOU", "It looks great, I really like how vibrant your personality is.");
            D2A.AddEvent(new ESound("mariahsc3_d2a_b"));
            D2A.AddMessage("MARIAH MILANO", "You're just saying all the right things tonight aren't you?");

            D2B.AddEvent(new EmotionChange(Animation.Type.happy));
            D2B.AddEvent(new ESound("mariahsc3_d2b_a"));
            D2B.AddMessage("MARIAH MILANO", "Oh, that's my friend's piece actually, she's an artist from New York. I just thought the colours looked really interesting and it just creates a pleasant feel for the place, doesn't it?");
            D2B.AddMessage("YOU", "Absolutely.");
            D2B.AddEvent(new ESound("mariahsc3_d2b_b"));
            D2B.AddMessage("MARIAH MILANO", "I'm impressed you even noticed though, didn't realise you were so observant Alex...");







            // D3A has Mariah answer directly, with her in-love reaction set before her first line.
            D3A.AddEvent(new EmotionChange(Animation.Type.inlove));
            D3A.AddEvent(new ESound("mariahsc3_d3a_a"));
            D3A.AddMessage("MARIAH MILANO", "I guess I've kind of been thinking about you too.");
            D3A.AddMessage("YOU", "I couldn't wait to see you again.");
            D3A.AddEvent(new ESound("mariahsc3_d3a_b"));
            D3A.AddMessage("MARIAH MILANO", "Really? I hope you're not just saying things you think I want to hear...");






            // D3B's "YOU" line reads on from its option text before Mariah replies.
            D3B.AddMessage("YOU", "By the way, you look beautiful tonight, as always.");
            D3B.AddEvent(new EmotionChange(Animation.Type.inlove));
            D3B.AddEvent(new ESound("mariahsc3_d3b_a"));
            D3B.AddMessage("MARIAH MILANO", "Why, thank you kind sir.");
            D3B.AddMessage("YOU", "No but really! I've been thinking about you a lot since the other night.");
            D3B.AddEvent(new ESound("mariahsc3_d3b_b"));
            D3B.AddMessage("MARIAH MILANO", "Only good thoughts, I hope.");






            // D3C is linked to DECISION4 like D3A and D3B, but its content ends with a failure
            // message and a Failure event.
            D3C.AddMessage("YOU", "And could you turn on the air-conditioning, it's a bit stuffy in here.");
            D3C.AddEvent(new EmotionChange(Animation.Type.confused));
            D3C.AddEvent(new ESound("mariahsc3_d3c_a"));
            D3C.AddMessage("MARIAH MILANO", "Oh, um no sorry. I think I have some grapes. I really was meant to go to the grocery store today but just had a few other errands...");
            D3C.AddMessage("YOU", "Oh I guess it's okay. But yeah turn on the air-conditioning?");
            D3C.AddEvent(new ESound("mariahsc3_d3c_b"));
            D3C.AddMessage("MARIAH MILANO", "Right, yes. Let me just get the remote.");
            // The failure message is added before the Failure event, the same order D4B and the
            // pool script use.
            D3C.AddFailureMessage("The atmosphere is now too awkward and unromantic for anything to happen.");
            D3C.AddEvent(new Failure());






            // Asking politely succeeds. D4B, which announces the fivesome as already arranged,
            // ends in Failure with Mariah angry.
            D4A.AddEvent(new EmotionChange(Animation.Type.happy));
            D4A.AddEvent(new ESound("mariahsc3_d4a_a"));
            D4A.AddMessage("MARIAH MILANO", "Well, okay, only 'cause you asked so nicely... and it does kind of sound like fun.");
            D4A.AddSuccessMessage("All right! Sealed the deal with Mariah. Now to just make sure all the other girls agree too. Great job so far!");
            D4A.AddEvent(new Success());



            
            D4B.AddEvent(new EmotionChange(Animation.Type.angry));
            D4B.AddEvent(new ESound("mariahsc3_d4b_a"));
            D4B.AddMessage("MARIAH MILANO", "What? Who do you think I am, you can't just assume I'm going to agree to a fivesome with you! Get out of my house, idiot.");
            D4B.AddFailureMessage("Girls don't just agree to fivesomes left, right and centre. You need to charm your way in.");
            D4B.AddEvent(new Failure());
            
        }
    }
}
