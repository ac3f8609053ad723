/*
 * Scripts a four-stage conversation as a tree of dialogue nodes. The nodes are fields built with
 * their choice text. The constructor links them so every choice in a stage leads to one shared hub
 * node that opens the next stage. It then fills each node with dialogue lines interleaved with
 * emotion, sound, success and failure events. Three choices end with a failure event and one final
 * choice ends with a success event.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fivesome.Scripts
{
    public class KikiBeach : Script
    {
        /// <summary>
        /// Field initializers run before the constructor body, so every node already exists when
        /// the constructor links and fills it.
        /// </summary>
        ConversationNode D1A = new ConversationNode("You looked cute in your hiking gear.");
        ConversationNode D1B = new ConversationNode("Hey beautiful, can't wait to hit the waves today.");
        ConversationNode D1C = new ConversationNode("Looks like you gained some weight.");

        /// <summary>
        /// A hub with empty choice text; all three first-stage choices lead to this same object, so
        /// the conversation rejoins here whichever choice was picked.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");

        ConversationNode D2A = new ConversationNode("I'm impressed by your surfing skills.");
        ConversationNode D2B = new ConversationNode("It's embarrassing how many times you almost fell.");
        ConversationNode D2C = new ConversationNode("So I think I've finally met my surfing match...");

        ConversationNode DECISION3 = new ConversationNode("");

        ConversationNode D3A = new ConversationNode("I had fun today.");
        ConversationNode D3B = new ConversationNode("We should go surfing again sometime.");
        ConversationNode D3C = new ConversationNode("I think I've gotten rashes all over from the seawater.");

        ConversationNode DECISION4 = new ConversationNode("");

        ConversationNode D4A = new ConversationNode("Well, this seems like the perfect time to ask you something.");
        ConversationNode D4B = new ConversationNode("Let's have a fivesome?");

        public KikiBeach(Scene scene)
            : base(scene)
        {
            // The head node's messages are added further down, after all the links.
            head = new HeadNode("");

            //------------------------
            // NODE PATH
            //------------------------

            //DECISION 1
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);
            //--PATH
            D1A.AddChild(DECISION2);
            // Like D1A, D1B and D1C add the same DECISION2 object as their only child. A new
            // first-stage choice needs its own link here, or it will have no child.
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);
            //DECISION 2
            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);
            //--PATH
            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);
            D2C.AddChild(DECISION3);
            //DECISION 3
            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);
            // The third-stage choices rejoin at DECISION4 in the same way.
            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);
            D3C.AddChild(DECISION4);
            //DECISION 4
            DECISION4.AddChild(D4A);
            // DECISION4 takes only two children, and neither gets children of its own, so the tree
            // ends at D4A or D4B.
            DECISION4.AddChild(D4B);

            //------------------------
            // MESSAGES
            //------------------------

            //DECISION 2
            DECISION2.AddMessage("");
            DECISION4.AddMessage("");
            // The head's narration lines are added here; as with every node, messages come only
            // after all the links above are made.
            head.AddMessage("So Kiki has called you up this morning to hit the beach with her.");
            head.AddMessage("The sun is shining, the sky is blue and it looks like the perfect day to ask her for that fivesome. You bring your surfboard and drive over to the beach, where Kiki is already waiting for you in her bikini.");
            head.AddMessage("");


            // Two-argument calls in this script pass the speaker label first and the spoken line
            // second.
            D1A.AddMessage("YOU","But I still prefer you in a bikini.");
            // Each emotion change and sound is added after the previous line and before the reply
            // it goes with, so keep the call order within a node when editing. The emotion values
            // come from Animation.Type, the same enum each Animation carries.
            D1A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D1A.AddEvent(new ESound("kikisc3_d1a_a"));
            D1A.AddMessage("KIKI DAIRE", "Are you hitting on me, Alex? Although I guess I'm kind of enjoying it...");
            // D1B and D1C open directly with a reply, with no player line first.
            D1B.AddEvent(new EmotionChange(Animation.Type.idle));
            D1B.AddEvent(new ESound("kikisc3_d1b_a"));
            D1B.AddMessage("KIKI DAIRE","Me too! I'm so excited, nice surfboard by the way. Today's waves look perfect.");
            D1C.AddEvent(new EmotionChange(Animation.Type.idle));
            D1C.AddEvent(new ESound("kikisc3_d1c_a"));
            D1C.AddMessage("KIKI DAIRE","Really?! I mean, I've still been doing sports everyday, I didn't think I was getting any fatter...");
            D1C.AddMessage("YOU","Babe, I was kidding.");
            D1C.AddEvent(new EmotionChange(Animation.Type.sad));
            D1C.AddEvent(new ESound("kikisc3_d1c_b"));
            D1C.AddMessage("KIKI DAIRE","Well, it wasn't very funny.");
            
           
            // D2A has two exchanges, and each reply is preceded by its own emotion change and
            // sound.
            D2A.AddMessage("YOU","You really put me to shame out there");
            D2A.AddEvent(new EmotionChange(Animation.Type.laughing));
            D2A.AddEvent(new ESound("kikisc3_d2a_a"));
            D2A.AddMessage("KIKI DAIRE","No way, you were just as good as me! But yeah, I've been surfing for a while now, I really love it. It's so nice to just be out in the ocean and feel so far from a city, don't you think?");
            D2A.AddMessage("YOU","It really is so peaceful here. But the sun is about to go down...");
            D2A.AddEvent(new EmotionChange(Animation.Type.happy));
            D2A.AddEvent(new ESound("kikisc3_d2a_b"));
            D2A.AddMessage("KIKI DAIRE","You're right, race you back to the shore!");
            D2B.AddEvent(new EmotionChange(Animation.Type.idle));
            D2B.AddEvent(new ESound("kikisc3_d2b_a"));
            D2B.AddMessage("KIKI DAIRE","What? It was only once, and you're not exactly professional yourself!");
            D2B.AddMessage("YOU","Okay, calm down, no need to get so defensive.");
            D2B.AddEvent(new EmotionChange(Animation.Type.idle));
            D2B.AddEvent(new ESound("kikisc3_d2b_b"));
            D2B.AddMessage("KIKI DAIRE","Well there's just no need to be so rude, Alex.");
            // D2B ends with a failure message followed by a Failure event, yet it still keeps
            // DECISION3 as its child from the links above.
            D2B.AddFailureMessage("There really isn't any need to be so rude, especially if you're trying to get a girl to agree to a fivesome.");
            D2B.AddEvent(new Failure());
            D2C.AddEvent(new EmotionChange(Animation.Type.angry));
            D2C.AddEvent(new ESound("kikisc3_d2c_a"));
            D2C.AddMessage("KIKI DAIRE","What do you mean match? Face it, I'm much better than you Alex!");
            D2C.AddMessage("YOU","Okay true, was just trying to soften my ego a little but go on, turn the knife a little more...");
            D2C.AddEvent(new EmotionChange(Animation.Type.sad));
            D2C.AddEvent(new ESound("kikisc3_d2c_b"));
            D2C.AddMessage("KIKI DAIRE","No, I'm obviously kidding.  You weren't too bad at all... and it was fun being out here with you.  But let's go back now, the sun is setting!");
                                               

            // DECISION3 gets its own narration lines, unlike DECISION2, which only gets an empty
            // message.
            DECISION3.AddMessage("You and Kiki are just sitting on the beach, watching the sunset.");
            DECISION3.AddMessage("");
            D3A.AddMessage("YOU","Even though I suffered massive amounts of shame displaying how bad I am at surfing compared to you...");
            D3A.AddEvent(new EmotionChange(Animation.Type.idle));
            D3A.AddEvent(new ESound("kikisc3_d3a_a"));
            D3A.AddMessage("KIKI DAIRE","Okay, you're really not that bad at surfing, stop being so hard on yourself! But you're right, today was fun. I really like spending time with you, Alex.");
           
            D3B.AddMessage("YOU","Although maybe I'll train secretly by myself a few times before we go together again...");
            D3B.AddEvent(new EmotionChange(Animation.Type.idle));
            D3B.AddEvent(new ESound("kikisc3_d3b_a"));
            D3B.AddMessage("KIKI DAIRE","You don't have to, you're not as bad as you think you are you know. But I guess it would be fun to go surfing again with you.");
            // D3B likewise pairs each of its two replies with an emotion change and a sound.
            D3B.AddMessage("YOU","Well, let's not concentrate on next time, let's focus on right now.");
            D3B.AddEvent(new EmotionChange(Animation.Type.idle));
            D3B.AddEvent(new ESound("kikisc3_d3b_b"));
            D3B.AddMessage("KIKI DAIRE","Okay, well if we're living in the moment... ");
            
           
            D3C.AddMessage("YOU","I can't stop scratching myself.");
            D3C.AddEvent(new EmotionChange(Animation.Type.idle));
            D3C.AddEvent(new ESound("kikisc3_d3c_a"));
            D3C.AddMessage("KIKI DAIRE","What, are you all right? I'll go get some medical cream for you. Rashes are so itchy and painful, let's hope it doesn't get worse!");
            // Like D2B, D3C adds a failure message and a Failure event while still linking to
            // DECISION4.
            D3C.AddFailureMessage("Not very attractive to mention your itchy rashes ever Alex, let alone when you're trying to get a fivesome.");
            D3C.AddEvent(new Failure());

            D4A.AddMessage("YOU","I love spending time with you and in fact, I've wanted to ask for some time now... would you want to have a fivesome with me?");
            D4A.AddEvent(new EmotionChange(Animation.Type.idle));
            D4A.AddEvent(new ESound("kikisc3_d4a_a"));
            D4A.AddMessage("KIKI DAIRE","Well, when you ask me so sweetly. I'd love to, Alex.");
            // D4A holds the only success message and Success event in this script; D2B, D3C and
            // D4B hold the Failure events.
            D4A.AddSuccessMessage("This is great news, you've now got three girls to agree to this fivesome! You're on a roll Alex, keep it up!");
            D4A.AddEvent(new Success());
            
            D4B.AddMessage("YOU","Just a warning, I'll be really mad if you say no, as you've been leading me on so much.");
            D4B.AddEvent(new EmotionChange(Animation.Type.idle));
            D4B.AddEvent(new ESound("kikisc3_d4b_a"));
            D4B.AddMessage("KIKI DAIRE","Excuse me? How the hell have I been leading you on for a fivesome? No thanks Alex, and I don't appreciate the 'warning'.");
            // D4B follows the same failure pattern: a failure message, then a Failure event.
            D4B.AddFailureMessage("You blew it, over something so stupid! Girls want to be charmed, not threatened Alex.");
            D4B.AddEvent(new Failure());

        }

    }
}
