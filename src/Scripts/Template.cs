/*
 * Lays out an unfilled four-stage dialogue tree in the same shape as the other scripts. Each stage
 * has three choices, and a shared hub node joins those choices and opens the next stage. Every
 * choice node is created with empty text and given three placeholder messages. No success or
 * failure events are attached, so the tree defines no outcome.
 */
using Microsoft.Xna.Framework;

namespace Fivesome.Scripts
{
    public class Template : Script
    {
        /// <summary>
        /// Unlike KikiBeach, the fourth stage here has three choices, D4A to D4C.
        /// </summary>
        ConversationNode D1A = new ConversationNode("");
        ConversationNode D1B = new ConversationNode("");
        ConversationNode D1C = new ConversationNode("");

        /// <summary>
        /// Each hub is the single child of all three choices before it, so the paths rejoin at
        /// every stage.
        /// </summary>
        ConversationNode DECISION2 = new ConversationNode("");

        ConversationNode D2A = new ConversationNode("");
        ConversationNode D2B = new ConversationNode("");
        ConversationNode D2C = new ConversationNode("");

        ConversationNode DECISION3 = new ConversationNode("");

        ConversationNode D3A = new ConversationNode("");
        ConversationNode D3B = new ConversationNode("");
        ConversationNode D3C = new ConversationNode("");

        ConversationNode DECISION4 = new ConversationNode("");

        ConversationNode D4A = new ConversationNode("");
        ConversationNode D4B = new ConversationNode("");
        ConversationNode D4C = new ConversationNode("");

        public Template(Scene scene)
            : base(scene)
        {
            // The head node is created here, but it gets no messages.
            head = new HeadNode("");


            //Decision 1
            head.AddChild(D1A);
            head.AddChild(D1B);
            head.AddChild(D1C);

            // A new choice must also be linked to the next hub here, or it will have no child.
            D1A.AddChild(DECISION2);
            D1B.AddChild(DECISION2);
            D1C.AddChild(DECISION2);

            //Decision 2
            DECISION2.AddChild(D2A);
            DECISION2.AddChild(D2B);
            DECISION2.AddChild(D2C);

            D2A.AddChild(DECISION3);
            D2B.AddChild(DECISION3);
            D2C.AddChild(DECISION3);

            //Decision 3
            DECISION3.AddChild(D3A);
            DECISION3.AddChild(D3B);
            DECISION3.AddChild(D3C);

            D3A.AddChild(DECISION4);
            D3B.AddChild(DECISION4);
            D3C.AddChild(DECISION4);

            //Decision 4
            DECISION4.AddChild(D4A);
            DECISION4.AddChild(D4B);
            // The fourth-stage choices get no children, so the tree ends with them.
            DECISION4.AddChild(D4C);

            //------------------------
            // MESSAGES
            //------------------------

            //Decision 2
            DECISION2.AddMessage("");

            //Decision 3
            DECISION3.AddMessage("");

            //Decision 4
            DECISION4.AddMessage("");

            //D1A
            D1A.AddMessage("ENTER A NAME HERE", "");
            // Each choice gets three two-argument messages whose first argument is a placeholder
            // and whose second is empty. In the other scripts the first argument is the speaker
            // label, and emotion, sound, Success and Failure events are added between such calls.
            D1A.AddMessage("ENTER A NAME HERE", "");
            D1A.AddMessage("ENTER A NAME HERE", "");
            //D1B
            D1B.AddMessage("ENTER A NAME HERE", "");
            D1B.AddMessage("ENTER A NAME HERE", "");
            D1B.AddMessage("ENTER A NAME HERE", "");
            //D1C
            D1C.AddMessage("ENTER A NAME HERE", "");
            D1C.AddMessage("ENTER A NAME HERE", "");
            D1C.AddMessage("ENTER A NAME HERE", "");

            //D2A
            D2A.AddMessage("ENTER A NAME HERE", "");
            D2A.AddMessage("ENTER A NAME HERE", "");
            D2A.AddMessage("ENTER A NAME HERE", "");
            //D2B
            D2B.AddMessage("ENTER A NAME HERE", "");
            D2B.AddMessage("ENTER A NAME HERE", "");
            D2B.AddMessage("ENTER A NAME HERE", "");
            //D2C
            D2C.AddMessage("ENTER A NAME HERE", "");
            D2C.AddMessage("ENTER A NAME HERE", "");
            D2C.AddMessage("ENTER A NAME HERE", "");

            //D3A
            D3A.AddMessage("ENTER A NAME HERE", "");
            D3A.AddMessage("ENTER A NAME HERE", "");
            D3A.AddMessage("ENTER A NAME HERE", "");
            //D3B
            D3B.AddMessage("ENTER A NAME HERE", "");
            D3B.AddMessage("ENTER A NAME HERE", "");
            D3B.AddMessage("ENTER A NAME HERE", "");
            //D3C
            D3C.AddMessage("ENTER A NAME HERE", "");
            D3C.AddMessage("ENTER A NAME HERE", "");
            D3C.AddMessage("ENTER A NAME HERE", "");

            //D4A
            D4A.AddMessage("ENTER A NAME HERE", "");
            D4A.AddMessage("ENTER A NAME HERE", "");
            D4A.AddMessage("ENTER A NAME HERE", "");
            //D4B
            D4B.AddMessage("ENTER A NAME HERE", "");
            D4B.AddMessage("ENTER A NAME HERE", "");
            D4B.AddMessage("ENTER A NAME HERE", "");
            //D4C
            D4C.AddMessage("ENTER A NAME HERE", "");
            D4C.AddMessage("ENTER A NAME HERE", "");
            D4C.AddMessage("ENTER A NAME HERE", "");
        }
    }
}
