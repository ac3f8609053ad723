/*
 * Builds a short dialogue tree. The head node leads either straight to the success node or to a
 * conversation node, and that node leads to two failure nodes or to the same success node again.
 */
using Microsoft.Xna.Framework;

namespace Fivesome.Scripts
{
    public class BenEldaniaLibya : Script
    {
        ConversationNode cnHiBen;

        /// <summary>
        /// This one success node object is added as a child of both the head and the conversation
        /// node, so both routes share its messages.
        /// </summary>
        SuccessNode cnFuckOff; //Success
        FailureNode cnGood;    //Fail
        FailureNode cnOkay;    //Fail

        public BenEldaniaLibya(Scene scene)
            : base(scene)
        {
            head = new HeadNode("");

            cnHiBen = new ConversationNode("Hi Bob");

            cnFuckOff = new SuccessNode("Fuck off");
            cnGood = new FailureNode("Good", "All you had to do was tell him to fuck off!");
            cnOkay = new FailureNode("Okay", "All you had to do was tell him to fuck off!");


            head.AddMessage("Hello Carter", "BOB MARSH");
            head.AddChild(cnFuckOff);
            head.AddChild(cnHiBen);


            cnHiBen.AddMessage("Hi Bob", "YOU");
            cnHiBen.AddMessage("How are you today?", "BOB MARSH");
            cnHiBen.AddChild(cnGood);
            cnHiBen.AddChild(cnOkay);
            cnHiBen.AddChild(cnFuckOff);

            cnGood.AddMessage("Good? You had two chances to tell him to fuck off!");
            cnOkay.AddMessage("Okay? I'm glab your okay, but I'm not.");
            cnOkay.AddMessage("I gave you two chances to tell him to fuck off and you blew it!");

            cnFuckOff.AddMessage("Good job. Bob Marsh has been told to fuck off.");
            cnFuckOff.AddMessage("Now the game can continue.");

        }
    }
}
