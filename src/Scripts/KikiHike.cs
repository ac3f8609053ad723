/*
 * Builds a four-stage date conversation as a tree of ConversationNodes. The head narrates the
 * meeting and offers three first answers; at each later stage, all three answers converge on one
 * decision node whose three children form the next choice. Lines are added as narration or
 * speaker-and-text messages, with ESound events attaching voice clips. The closing answers end the
 * scene with a success or failure message and event, and D3B also adds a Failure in the third
 * stage.
 */
using System.Linq;
using Microsoft.Xna.Framework;

namespace Fivesome.Scripts
{
    class KikiHike : Script
    {
        #region NODES

        #region DIALOGUE 1

        /// <summary>
        /// Each constructor string is the choice text leading the player to this node; the exchange
        /// that follows is added in the constructor below.
        /// </summary>
        private ConversationNode D1A = new ConversationNode(
            "Aw thanks.");

        private ConversationNode D1B = new ConversationNode(
            "Mocha? I only drink vanilla flavoured coffee.");

        private ConversationNode D1C = new ConversationNode(
            "Thanks but no thanks, only power drinks for me before hikes.");

        #endregion

        #region DIALOGUE 2

        /// <summary>
        /// Decision nodes get empty leading text; each is the one child shared by all three answers
        /// of the stage before it.
        /// </summary>
        private ConversationNode DECISION2 = new ConversationNode("");

        private ConversationNode D2A = new ConversationNode(
            "Maybe we should've just gone to the pool again today!");

        private ConversationNode D2B = new ConversationNode(
            "Oh god, let's just turn back.");

        private ConversationNode D2C = new ConversationNode(
            "We should've brought eggs.");

        #endregion

        #region DIALOGUE 3

        private ConversationNode DECISION3 = new ConversationNode("");

        private ConversationNode D3A = new ConversationNode(
            "Yeah, I do love being around nature though.");

        private ConversationNode D3B = new ConversationNode(
            "The sun wouldn't be so bad if I was hiking alone though.");

        private ConversationNode D3C = new ConversationNode(
            "I must say though, I'm very impressed.");

        #endregion

        #region DIALOGUE 4

        private ConversationNode DECISION4 = new ConversationNode("");

        private ConversationNode D4A = new ConversationNode(
            "This has been really fun.");

        private ConversationNode D4B = new ConversationNode(
            "This was really great, I could hardly keep up with you.");

        private ConversationNode D4C = new ConversationNode(
            "Thank god that's over, I'm dying of dehydration.");

        #endregion

        #endregion

        public KikiHike(Scene scene)
            : base(scene)
        {
            // The head starts the tree and, like the decision nodes, has empty leading text.
            head = new HeadNode("");

            // The head's children are the three first answers, added in D1A, D1B, D1C order.
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // All three first answers converge on DECISION2, so the answer chosen changes only the
            // lines that follow it, not the later choices offered.
            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);

            // DECISION2 offers the second-stage answers, and each of them then leads on to
            // DECISION3.
            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);

            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);
            D2C.AddChild(DECISION3);

            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);

            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);
            D3C.AddChild(DECISION4);


            // DECISION4's answers get no children; each ends the scene through its Success or
            // Failure event instead.
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            // DECISION3 gets only this empty message, with no narration before its choices, unlike
            // DECISION2 and DECISION4.
            DECISION3.AddMessage("");

            #region INITIAL SET UP

            // A single-argument message is narration with no speaker; the two-argument form takes
            // the speaker label first and the line second.
            head.AddMessage("So you meet Kiki in the morning, all kitted out in hiking" +
                " gear. She even manages to look hot in her hiking boots and backpack." +
                " She hands you a coffee she picked up for you, and gives you a kiss on" +
                " the cheek hello.");

            // The head's messages end with an empty one, as do those of every decision node in
            // this script.
            head.AddMessage("");

            #endregion

            #region DIALOGUE 1

            // Speaker labels are plain strings: YOU for the player, and the date's name in
            // capitals, repeated on every line.
            D1A.AddMessage("YOU", "But I should've been bringing you the coffee!");
            // Sound keys name the scene and node, then a, b and so on for each clip in that node
            // in order. For example, D1A's second clip below is kikisc2_d1a_b.
            D1A.AddEvent(new ESound("kikisc2_d1a_a"));

            D1A.AddMessage("KIKI DAIRE", "It was no trouble at all, coffee is my guilty" +
                " pleasure, even though I'm so health-conscious. It's so fattening but" +
                " just tastes so good.");

            D1A.AddMessage("YOU", "Yep, can't live without it. And you're definitely allowed" +
                " to drink coffee, it doesn't look like you've had to worry about anything" +
                " being 'fattening' ever!");
            D1A.AddEvent(new ESound("kikisc2_d1a_b"));

            D1A.AddMessage("KIKI DAIRE", "That's sweet of you, even if you are just saying that." +
                " Anyway, let's get going!");
            

            // In D1B and D1C the first clip is added before any message, ahead of the date's
            // reply. In D1A it comes after a player line.
            D1B.AddEvent(new ESound("kikisc2_d1b_a"));
            D1B.AddMessage("KIKI DAIRE", "Sorry I didn't realise. You don't have to drink it.");
            D1B.AddMessage("YOU", "I won't, have it back. Let's get going.");
            D1B.AddEvent(new ESound("kikisc2_d1b_b"));
            D1B.AddMessage("KIKI DAIRE", "I wish I just didn't buy it now ");

            D1C.AddEvent(new ESound("kikisc2_d1c_a"));
            D1C.AddMessage("KIKI DAIRE", "Oh, well I did buy it especially for you. I can't " +
                "have two coffees!");
            D1C.AddMessage("YOU", "I guess I could make an exception for today. Let's get on" +
                " our way!");

            #endregion

            #region DIALOGUE 2

            // Narration opening the second stage before its three choices.
            DECISION2.AddMessage("You're already well into the hike and the sun is swelteringly hot.");
            DECISION2.AddMessage("");

            D2A.AddMessage("YOU", "It is nice to be out in the sun though.");
            D2A.AddEvent(new ESound("kikisc2_d2a_a"));

            D2A.AddMessage("KIKI DAIRE", "Yeah, the pool does sound good right now. Thanks" +
                " for asking me to come out with you though, I love being in nature.");

            D2B.AddMessage("YOU", "It's too hot for this.");
            D2B.AddEvent(new ESound("kikisc2_d2b_a"));
            D2B.AddMessage("KIKI DAIRE", "What? Don't be silly, we've only just got about" +
                " halfway. I thought you said you enjoyed hiking! And it's only a bit of " +
                "sun, really.");

            D2C.AddMessage("YOU", "I've always been curious about that theory where you can" +
                " fry them on rocks when it gets this hot.");
            D2C.AddEvent(new ESound("kikisc2_d2c_a"));

            D2C.AddMessage("KIKI DAIRE", "You're so right, I've actually always been curious" +
                " about that. I'm pretty sure this weather would've been perfect to test that.");

            #endregion

            #region DIALOGUE 3

            D3A.AddMessage("YOU", "If only we had a portable shower with us, you're still" +
                " managing to look pretty good though.");
            D3A.AddEvent(new ESound("kikisc2_d3a_a"));

            D3A.AddMessage("KIKI DAIRE", "You liar, I'm all sweaty and gross now! I am quite" +
                " impressed you're managing to keep up with me though, not doing so bad Alex.");

            D3B.AddMessage("YOU", "Then I could go faster.");
            D3B.AddEvent(new ESound("kikisc2_d3b_a"));

            D3B.AddMessage("KIKI DAIRE", "Is that a joke? If anything, you're slowing me down Alex!");

            D3B.AddMessage("YOU", "Right, that's how it is.");
            D3B.AddEvent(new ESound("kikisc2_d3b_b"));
            D3B.AddMessage("KIKI DAIRE", "You know what? Why don't you just hike alone then!");
            // D3B is the only middle-stage answer that adds a failure message and a Failure event,
            // after its last exchange.
            D3B.AddFailureMessage("Yes, the sun is getting a little too hot but don't take it" +
                " out on your date! Try being a little nicer next time.");
            // The Failure event comes after the failure text, the same order every ending in this
            // script uses.
            D3B.AddEvent(new Failure());

            D3C.AddMessage("YOU", "I have no idea how you still manage to look so attractive in this ridiculous heat.");
            D3C.AddEvent(new ESound("kikisc2_d3c_a"));

            D3C.AddMessage("KIKI DAIRE", "Stop it. You're using all these lines that I bet you've said a " +
                "million time to other girls, and the worst thing is, it's working on me.");

            D3C.AddMessage("YOU", "Sorry, I'm too naturally charming. I'll try to be less so from now on," +
                " otherwise you'll fall in love with me too quickly and that'll ruin the fun.");
            D3C.AddEvent(new ESound("kikisc2_d3c_b"));

            D3C.AddMessage("KIKI DAIRE", "No chance, Alex. You're still hiking a little too slowly for me.");

            #endregion

            #region DIALOGUE 4

            // Narration for the last stage, followed by the empty message that every decision node
            // here ends with.
            DECISION4.AddMessage("You've just finished the hike and you're both taking a well-deserved rest in the" +
                " shade. You're sweaty all over and can't wait to shower, but Kiki somehow still looks perfect.");
            DECISION4.AddMessage("");

            D4A.AddMessage("YOU", "You're definitely the only person I've encountered who has actually " +
                "managed to keep up with me. So I'm thinking that deserves a reward. How about I let you see me again?");
            D4A.AddEvent(new ESound("kikisc2_d4a_a"));

            D4A.AddMessage("KIKI DAIRE", "Really Alex, you're going to let me see you again? I must be the " +
                "luckiest girl in the world.");

            D4A.AddMessage("YOU", "I'm obviously kidding. I'd love to see you again though.");
            D4A.AddEvent(new ESound("kikisc2_d4a_b"));

            D4A.AddMessage("KIKI DAIRE", "I'd love that too.");
            // D4A and D4B add identical success text, each followed by a Success event, so a
            // wording change means editing both.
            D4A.AddSuccessMessage("That date went great, looks like you're in a pretty good position to ask" +
                " for that fivesome next time. Well done!");
            // Success follows the success text here and in D4B.
            D4A.AddEvent(new Success());

            D4B.AddMessage("YOU", "How about we do something else together? There must be something you're" +
                " not the best at, surely.");
            D4B.AddEvent(new ESound("kikisc2_d4b_a"));

            D4B.AddMessage("KIKI DAIRE", "Even though I suspect you're just telling me things I want to hear, " +
                "this was actually quite fun. I'd really like to see you again.");
            D4B.AddSuccessMessage("That date went great, looks like you're in a pretty good position to ask" +
                " for that fivesome next time. Well done!");
            D4B.AddEvent(new Success());

            D4C.AddMessage("YOU", "Even though I was still much faster than you. Let's hangout again, maybe " +
                "this time something you can actually do.");
            D4C.AddEvent(new ESound("kikisc2_d4c_a"));

            D4C.AddMessage("KIKI DAIRE", "Sorry, didn't realise I slowed you down so much. Wouldn't want to" +
                " waste more of your time so no, I don't think I'd like to see you again. Goodbye, Alex.");
            // D4C is the only closing answer that fails, pairing its failure text with a Failure
            // event.
            D4C.AddFailureMessage("Try be a little nicer next time, girls don't respond very well to outright" +
                " rudeness. You're going to have to be a bit more tactful if you're serious about that fivesome.");
            D4C.AddEvent(new Failure());

            #endregion
        }
    }
}
