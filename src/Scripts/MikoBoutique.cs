/*
 * Builds an uneven date conversation. The head narrates and brings on the character, then offers
 * three first answers: D1C fails at once, while the other two converge on DECISION2 (two choices),
 * DECISION3 (two choices) and DECISION4 (three closing choices). Events set the shown character
 * and its animation alongside the lines and voice clips. The two kinder endings add Success; the
 * third adds Failure.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Fivesome.Scripts
{
    public class MikoBoutique : Script
    {
        #region NODES

        #region DIALOGUE 1

        /// <summary>
        /// Each constructor string is the player's choice text leading to this node; the reply
        /// dialogue is added in the constructor.
        /// </summary>
        private ConversationNode D1A = new ConversationNode(
            "You should buy that you know.");

        private ConversationNode D1B = new ConversationNode(
            "Blue's not really your colour is it?");

        private ConversationNode D1C = new ConversationNode(
            "I think you need a bigger size.");

        #endregion

        #region DIALOGUE 2

        /// <summary>
        /// Decision nodes carry no leading text and only an empty message; each joins the answers
        /// of the previous stage before the next choice.
        /// </summary>
        private ConversationNode DECISION2 = new ConversationNode("");

        private ConversationNode D2A = new ConversationNode(
            "I was joking!");

        private ConversationNode D2B = new ConversationNode(
            "You should buy this dress.");

        #endregion

        #region DIALOGUE 3

        private ConversationNode DECISION3 = new ConversationNode("");

        private ConversationNode D3A = new ConversationNode(
            "Playing hard to get I see.");

        private ConversationNode D3B = new ConversationNode(
            "Well you haven't even given me a chance yet.");

        #endregion

        #region DIALOGUE 4

        private ConversationNode DECISION4 = new ConversationNode("");

        private ConversationNode D4A = new ConversationNode(
            "Nonsense! But let's make sure we see one another again.");

        private ConversationNode D4B = new ConversationNode(
            "Well that's obviously not true.");

        private ConversationNode D4C = new ConversationNode(
            "How about you take me out for a drink tomorrow?");

        #endregion


        #endregion

        public MikoBoutique(Scene scene)
            : base(scene)
        {
            // The head starts the tree with empty leading text, like the decision nodes.
            head = new HeadNode("");

            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // D1C is not linked on: it has no children and ends the scene with Failure, so only
            // D1A and D1B continue to DECISION2.
            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);

            // The second and third stages offer two answers each rather than three.
            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);

            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);

            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);

            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);

            // Only the last stage has three answers, and none of them is given children.
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            DECISION4.AddChild(D4C);

            // With no narration for the middle stages, each decision node gets just an empty
            // message.
            DECISION2.AddMessage("");
            DECISION3.AddMessage("");
            DECISION4.AddMessage("");

            #region INITIAL SET UP

            // The character is cleared for the two opening narration lines. It is set to MIKO only
            // after them, ahead of the empty message that ends the head.
            head.AddEvent(new CharacterChange(Character.Type.NONE));
            head.AddMessage("So you're about to embark on your quest for a fivesome, but" +
                " first you need some flashy clothes to impress the girls. You hit" +
                " Glimmer Works mall and go to the most expensive clothing store" + 
                " you know, Shoppe Du Gran Cher. After all, chicks love expensive clothes.");

            head.AddMessage("You're in luck, as there's a stunning girl just by the changing" +
                " rooms, checking out a dress she's just tried on. You pretend you're looking" +
                " at the display next to her, and then smile when she turns around.");

            head.AddEvent(new CharacterChange(Character.Type.MIKO));
            head.AddMessage("");

            #endregion

            #region DIALOGUE 1
            D1A.AddMessage("YOU", "I've never seen anything look better on anyone.");
            // Sound keys name the scene and node, with a, b for order within that node. The
            // EmotionChange added with each clip changes the character's animation.
            D1A.AddEvent(new ESound("mikosc1_d1a_a"));
            D1A.AddEvent(new EmotionChange(Animation.Type.happy));

            // The speaker is labelled ATTRACTIVE WOMAN until she gives her name. From the last
            // line of D3A, and in every closing answer, the label is MIKO SINZ; D3B's reply keeps
            // the earlier label.
            D1A.AddMessage("ATTRACTIVE WOMAN", "How many times have you used that on a girl?");

            D1A.AddMessage("YOU", "Only once, with you, or maybe a few more.");
            D1A.AddEvent(new ESound("mikosc1_d1a_b"));

            D1A.AddMessage("ATTRACTIVE WOMAN", "I knew it! And I thought I was special.");

            // D1B adds no YOU message: its sound and angry animation come first, then the reply,
            // and it still continues to DECISION2.
            D1B.AddEvent(new ESound("mikosc1_d1b_a"));
            D1B.AddEvent(new EmotionChange(Animation.Type.angry));

            D1B.AddMessage("ATTRACTIVE WOMAN", "Excuse me? I live for clothes! I think" +
                " I would know what my colour is. Also I don't remember asking for your " +
                "opinion.");
            

            D1C.AddEvent(new ESound("mikosc1_d1c_a"));
            D1C.AddEvent(new EmotionChange(Animation.Type.angry));

            D1C.AddMessage("ATTRACTIVE WOMAN", "No, this is my size. I strongly advise" +
                " you to go get your eyes checked.");
            // The character is cleared before the narration of her leaving. The failure message
            // and Failure event then end this branch.
            D1C.AddEvent(new CharacterChange(Character.Type.NONE));
            D1C.AddMessage("She goes back into the changing room, leaving you standing there" +
                " alone.");
            D1C.AddFailureMessage("That was quick! I guess you never learnt the golden rule" +
                ", don't ever insult a girl's weight.");
            D1C.AddEvent(new Failure());

            #endregion

            #region DIALOGUE 2

            D2A.AddMessage("YOU", "But you must already know how beautiful you are. Definitely buy " +
                "the dress though, you can wear it to our date.");
            D2A.AddEvent(new ESound("mikosc1_d2a_a"));
            D2A.AddEvent(new EmotionChange(Animation.Type.laughing));

            D2A.AddMessage("ATTRACTIVE WOMAN", "Did you just say 'our date'? I wouldn't be so" +
                " sure mister, that's a little presumptuous. I don't even know your name yet.");


            D2B.AddMessage("YOU", "It was made for you. And you were made for me");
            D2B.AddEvent(new ESound("mikosc1_d2b_a"));
            D2B.AddEvent(new EmotionChange(Animation.Type.idle));

            D2B.AddMessage("ATTRACTIVE WOMAN", "I was made for fashion, not for you.");


            #endregion

            #region DIALOGUE 3

            D3A.AddMessage("YOU", "It's cool, I can handle it. I'm Alex by the way. And you are?" +
                " Apart from stunning, obviously.");
            D3A.AddEvent(new ESound("mikosc1_d3a_a"));
            D3A.AddEvent(new EmotionChange(Animation.Type.laughing));

            D3A.AddMessage("ATTRACTIVE WOMAN", "I'm Miko, and wow, you're just full of these lines" +
                " aren't you? You must have girls falling at your feet, Alex.");

            D3A.AddMessage("YOU", "Well, can't complain. It's refreshing that you're trying so" +
                " hard to resist me though, hasn't happened in a while.");
            D3A.AddEvent(new ESound("mikosc1_d3a_b"));
            D3A.AddEvent(new EmotionChange(Animation.Type.idle));

            D3A.AddMessage("MIKO SINZ", "Trust me, I'm not trying very hard.");


            D3B.AddMessage("YOU", "Don't worry, I'm pretty sure we'll soon fall in love. I'm " +
                "Alex, by the way.");
            D3B.AddEvent(new ESound("mikosc1_d3b_a"));
            D3B.AddEvent(new EmotionChange(Animation.Type.happy));

            D3B.AddMessage("ATTRACTIVE WOMAN", "I'm Miko, and I highly doubt we'll fall in love" +
                ", we'll probably never see each other again. You'll be too busy picking up " +
                "girls by other changing rooms tomorrow.");


            #endregion

            #region DIALOGUE 4

            D4A.AddMessage("YOU", "We do have undeniable chemistry. How about I take you for a " +
                "drink sometime? At Club de Glimmer maybe?");
            D4A.AddEvent(new ESound("mikosc1_d4a_a"));
            // Both successful endings switch to the kiss animation; D4C switches to sad and fails.
            D4A.AddEvent(new EmotionChange(Animation.Type.kiss));

            D4A.AddMessage("MIKO SINZ", "Sure, why not. I guess I'll be seeing you tomorrow then.");
            // D4A and D4B add identical success text, each followed by Success.
            D4A.AddSuccessMessage("All right, got your first date down. You are one step closer " +
                "to that fivesome!");
            D4A.AddEvent(new Success());

            D4B.AddMessage("YOU", "I would like to see you again. Let me take you out for a " +
                "drink tomorrow night. If anything, it's an excuse to wear that dress right?");
            D4B.AddEvent(new ESound("mikosc1_d4b_a"));
            D4B.AddEvent(new EmotionChange(Animation.Type.kiss));

            D4B.AddMessage("MIKO SINZ", "Ah you've found my weakness! I can't say no to an excuse" +
                " to wear a dress, so sure. I'll be seeing you then, Alex.");
            D4B.AddSuccessMessage("All right, got your first date down. You are one step closer " +
                "to that fivesome!");
            D4B.AddEvent(new Success());

            // Like D1B, D4C adds no YOU message; its sound and animation change precede the
            // refusal line.
            D4C.AddEvent(new ESound("mikosc1_d4c_a"));
            D4C.AddEvent(new EmotionChange(Animation.Type.sad));
            D4C.AddMessage("MIKO SINZ", "No thanks. Why don't you take yourself out for one, alone? ");
            D4C.AddFailureMessage("Not smooth. You are going to have to be a little nicer if " +
                "you want to include her in your fivesome!");
            D4C.AddEvent(new Failure());

            #endregion
        }
    }
}
