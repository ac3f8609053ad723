/*
 * Builds a dialogue graph for one scene in which most wrong answers end the scene at once. Each
 * wrong choice is a FailureNode carrying FAIL_MSG, which can take no children, and the one right
 * answer at each step leads to the next decision node. The node fields are declared without values
 * and created at the start of the constructor, before any link uses them. The only complete route
 * is any opener, then D2C, then D3A or D3B, then D4A, and finally D5A. Every other choice from
 * level 3 onward is a FailureNode leaf.
 */
using System.Linq;
using Fivesome.Characters;

namespace Fivesome.Scripts
{
    public class MikoBoutiqueJur : Script
    {
        #region speaker defines
        /// <summary>
        /// Speaker constants used with each AddMessage; lines before the name is introduced use
        /// GIRL, and later ones use NAME.
        /// </summary>
        private const string GIRL = "ATTRACTIVE GIRL";
        private const string YOU = "YOU";
        private const string NAME = "MIKO SINZ";
        #endregion
        #region message defines
        /// <summary>
        /// Shared by all six FailureNodes in this script.
        /// </summary>
        private const string FAIL_MSG = "YOU FAILED! YOU ARE A FAILURE!";
        #endregion

        #region node defines
        /// <summary>
        /// These are assigned in the constructor rather than at declaration, so they stay null
        /// until its first region runs.
        /// </summary>
        private ConversationNode D1A;
        private ConversationNode D1B;
        private ConversationNode D1C;
        private ConversationNode DECISION2;
        /// <summary>
        /// The FailureNode fields hold the wrong answers; AddChild on any of them throws, so none
        /// is linked onward.
        /// </summary>
        private FailureNode D2A;
        private FailureNode D2B;
        private ConversationNode D2C;
        private ConversationNode DECISION3;
        private ConversationNode D3A;
        private ConversationNode D3B;
        private FailureNode D3C;
        private ConversationNode DECISION4;
        private ConversationNode D4A;
        private FailureNode D4B;
        private FailureNode D4C;
        private ConversationNode DECISION5;
        /// <summary>
        /// D5A is the only SuccessNode and the scene's one successful ending.
        /// </summary>
        private SuccessNode D5A;
        private FailureNode D5B;
        #endregion

        /// <summary>
        /// Every node is created before any is linked, since AddChild or AddMessage on an
        /// unassigned field would throw a NullReferenceException.
        /// </summary>
        public MikoBoutiqueJur(Scene scene)
            : base(scene)
        {
            #region define scene structure
            #region position defines
            #region Level 0 positions
            // Level 0 positions
            head = new HeadNode("");


            #endregion
            #region Level 1 positions
            // Level 1 positions
            D1A = new ConversationNode("So what's going on?");
            D1B = new ConversationNode("I feel like I know you from somewhere.");
            D1C = new ConversationNode("I like expensive clothes. They are good.");
            #endregion
            #region Level 2 positions
            // Level 2 positions
            DECISION2 = new ConversationNode("");
            #endregion
            #region Level 3 positions
            // Level 3 positions
            D2A = new FailureNode("I have a horrible disease that is only curable by having a fivesome.", FAIL_MSG);
            D2B = new FailureNode("I love designer labels.", FAIL_MSG);
            D2C = new ConversationNode("I lost my horse and I thought he could be in here.");
            #endregion
            #region Level 4 positions
            // Level 4 positions
            DECISION3 = new ConversationNode("");
            #endregion
            #region Level 5 positions
            // Level 5 positions
            D3A = new ConversationNode("The cheapest most flashy thing I can find.");
            D3B = new ConversationNode("Whatever. Everything made by Baller Industries is awesome.");
            D3C = new FailureNode("A gold shirt and some platinum pants.", FAIL_MSG);
            #endregion
            #region Level 6 positions
            // Level 6 decisions
            DECISION4 = new ConversationNode("");
            #endregion
            #region Level 7 Positions
            // Level 7 positions
            D4A = new ConversationNode("Those do not match at all.");

            D4B = new FailureNode("They look great.", FAIL_MSG);
            // D4B and D4C are both trap answers and get identical reply text.
            D4C = new FailureNode("I'll try them on.", FAIL_MSG);
            #endregion
            #region Level 8 Positions
            // Level 8 positions
            DECISION5 = new ConversationNode("");
            #endregion
            #region Level 9 positions
            // Level 9 positions
            D5A = new SuccessNode("Alright.");
            // D5B fails even though it is a choice at the last decision.
            D5B = new FailureNode("Why would I bother? Those look horrible.", FAIL_MSG);
            #endregion
            #endregion

            #region build the rest of the structure
            // Level 0 -> Level 1
            head.AddMessage("Hello.", MikoBoutiqueJur.YOU);
            head.AddMessage("Hi.", MikoBoutiqueJur.GIRL);
            // All three openers merge into DECISION2, so the first choice only changes the lines
            // before it.
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);


            // Level 1 -> Level 2
            D1A.AddMessage("Why would I answer that question? It's a weird thing to ask someone you don't even know the name of.", MikoBoutiqueJur.GIRL);
            D1A.AddMessage("Oh sorry. My name is Alex. What's your name?", MikoBoutiqueJur.YOU);
            D1A.AddMessage("Miko Sinz.", MikoBoutiqueJur.GIRL);
            D1A.AddMessage("So what's going on?", MikoBoutiqueJur.YOU);
            D1A.AddMessage("It's still weird to ask someone what's going on, so soon after learning their name. 'What's going on' is a question you normally ask someone you've met a few times.", MikoBoutiqueJur.NAME);
            D1A.AddMessage("Ah.", MikoBoutiqueJur.YOU);
            // Events and children are separate lists, so adding messages before or after this link
            // makes no difference to either.
            D1A.AddChild(DECISION2);

            D1B.AddMessage("Yeah, a lot of people tend to recognise me, but they aren't sure from where. Maybe they're just hitting on me, or maybe I have a familiar face. My name is Miko Sinz by the way.", MikoBoutiqueJur.NAME);
            D1B.AddMessage("I'm called Alex.", MikoBoutiqueJur.YOU);
            D1B.AddMessage("Are you called Alex because your name is Alex?", MikoBoutiqueJur.NAME);
            D1B.AddMessage("That is correct.", MikoBoutiqueJur.YOU);
            D1B.AddChild(DECISION2);

            D1C.AddMessage("Yes expensive clothes are good. You are a very smart person. The more good a thing is, the more it costs. My name is Miko Sinz by the way.", MikoBoutiqueJur.NAME);
            D1C.AddMessage("I am Alex.", MikoBoutiqueJur.YOU);
            D1C.AddMessage("Alexander the great?", MikoBoutiqueJur.NAME);
            D1C.AddMessage("No. He died many years ago.", MikoBoutiqueJur.YOU);
            D1C.AddChild(DECISION2);

            // Level 2 -> Level 3
            DECISION2.AddMessage("What brings you to this shop?", MikoBoutiqueJur.NAME);
            // Two of the three level-3 choices are FailureNodes, so only D2C continues.
            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);


            // Level 3 -> Level 4
            D2A.AddMessage("So you came here to pick up girls for a fivesome?", MikoBoutiqueJur.NAME);
            D2A.AddMessage("No. I came here to buy nice clothes to attract hot girls for my fivesome.", MikoBoutiqueJur.YOU);
            D2A.AddMessage("So you want me to be one of the girls in your fivesome?", MikoBoutiqueJur.NAME);
            D2A.AddMessage("That's correct.", MikoBoutiqueJur.YOU);
            // D2A gets messages but no AddChild, so its path ends here.
            D2A.AddMessage("You pig!", MikoBoutiqueJur.NAME);

            D2B.AddMessage("If you love them so much, why aren't you wearing any?", MikoBoutiqueJur.NAME);
            D2B.AddMessage("You know what they say. 'Don't wear designer labels every day'.", MikoBoutiqueJur.YOU);
            D2B.AddMessage("That's not what they say! They say 'Wear designer labels everyday'.", MikoBoutiqueJur.NAME);

            D2C.AddMessage("HAHAHAHAHAHAHAHA! Why would a horse come in here?", MikoBoutiqueJur.NAME);
            D2C.AddMessage("Horses are very clever animals. It is hard to predict where they go. So a horse is just as likely to be here as it is to be any other place.", MikoBoutiqueJur.YOU);
            D2C.AddMessage("Good point. Horses are very difficult to understand. ", MikoBoutiqueJur.NAME);            
            
            
                     
            // D2C is the only level-3 choice linked onward.
            D2C.AddChild(DECISION3);


            // Level 4 -> Level 5
            DECISION3.AddMessage("What are you thinking of buying?", MikoBoutiqueJur.NAME);
            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);


            // Level 5 -> Level 6
            D3A.AddMessage("A good choice if you're looking to impress girls for some sort of group activity.", MikoBoutiqueJur.NAME);
            D3A.AddMessage("Actually that is exactly what I am going for.", MikoBoutiqueJur.YOU);
            D3A.AddChild(DECISION4);

            D3B.AddMessage("Exactly right! Not only is Peltatix Peldavik a brilliant game and clothing designer. He is also a very cool guy.", MikoBoutiqueJur.NAME);
            D3B.AddMessage("Damn straight.", MikoBoutiqueJur.YOU);
            D3B.AddChild(DECISION4);

            // D3C also fails, leaving D3A and D3B as the two routes to DECISION4.
            D3C.AddMessage("Ew! Don't make me throw up. You wont find anything so tacky in a Baller Industries store. Peltatix Peldavik only designs beautiful things.", MikoBoutiqueJur.NAME);

            // Level 6 -> Level 7
            DECISION4.AddMessage("What do you think of these pants and this jacket?", MikoBoutiqueJur.NAME);
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);


            // Level 7 -> Level 8
            D4A.AddMessage("Absolutely correct. I just wanted to test out your fashion sense. You have good taste.", MikoBoutiqueJur.NAME);
            // D4A is the only level-7 choice that reaches DECISION5.
            D4A.AddChild(DECISION5);

            D4B.AddMessage("You idiot, it was a trap! Your fashion sense sucks. See you later losinator.", MikoBoutiqueJur.NAME);
            // This repeats D4B's reply word for word, so both trap choices read the same.
            D4C.AddMessage("You idiot, it was a trap! Your fashion sense sucks. See you later losinator.", MikoBoutiqueJur.NAME);

            // Level 8 -> Level 9
            DECISION5.AddMessage("Try these on instead", MikoBoutiqueJur.NAME);
            DECISION5.AddChild(D5A);
            DECISION5.AddChild(D5B);

            // This script adds no Success or Failure events; the outcome rests on the SuccessNode
            // and FailureNode types alone.
            D5A.AddMessage("They'll look great on you. I've got to go be beautiful somewhere else. Here's my phone number. Let's meet up for a drink sometime.", MikoBoutiqueJur.NAME);
            D5B.AddMessage("No they aren't. You don't actually know anything about fashion do you? You were just lucky. See you later dorkinator.", MikoBoutiqueJur.NAME);
            #endregion
            #endregion
        }
    }
}
