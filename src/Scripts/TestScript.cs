/*
 * Builds a small test conversation. head asks a question with three options, the middle nodes ask
 * follow-ups, and the branches end in one SuccessNode and two FailureNodes. Nodes are shared
 * between parents, so the library yes and no nodes can be reached from three different places.
 */
namespace Fivesome.Scripts
{
    public class TestScript : Script
    {
        public TestScript(Scene scene) : base(scene)
        {
            // Every node is created here, before any AddChild call. The fields start out null, so
            // creating a node after linking it would link null instead.
            head = new HeadNode("");
            cn2 = new ConversationNode("Yeah! What are you going to do about it loser face?");
            cn3 = new ConversationNode("No wasn't me.");
            cn4 = new ConversationNode("I think you are cool.");
            cnYesLib = new SuccessNode("Sure.");
            // FailureNode takes a second string besides its option text. For both failure nodes,
            // it restates the point that the node's later messages spell out.
            cnNoLib = new FailureNode("Sounds gay.", "The objective is to get to the library");
            cnYesCat = new ConversationNode("Yes");
            cnNoCat = new ConversationNode("No");
            flCat = new FailureNode("", "Come on man! Everyone has seen his cat");
            head.AddEvent(new EmotionChange(Animation.Type.angry));
            // In the two-argument AddMessage calls the speaker name goes second; narration uses
            // the one-argument form.
            head.AddMessage("Are you the guy who took the rolls of toilet paper and put them in the toilet bowls?", "MC HUMMUS");
            head.AddChild(cn2);
            head.AddChild(cn3);
            head.AddChild(cn4);
            cn2.AddEvent(new EmotionChange(Animation.Type.angry));
            cn2.AddMessage("You asshole! I'm going to punch you in the dick later.", "MC HUMMUS");
            cn2.AddMessage("Have you seen my cat by any chance?", "MC HUMMUS");
            // The cat question has two answers: yes leads on to the library question, and no leads
            // through cnNoCat to the flCat failure.
            cn2.AddChild(cnYesCat);
            cn2.AddChild(cnNoCat);
            cn3.AddEvent(new EmotionChange(Animation.Type.gesturing));
            cn3.AddMessage("Alright then.", "MC HUMMUS");
            cn3.AddMessage("Want to go to the library with me?", "MC HUMMUS");
            // cnYesLib and cnNoLib become children of cn3, cn4 and cnYesCat, in yes-then-no order
            // each time, so all three paths end on the same pair.
            cn3.AddChild(cnYesLib);
            cn3.AddChild(cnNoLib);
            cn4.AddEvent(new EmotionChange(Animation.Type.happy));
            cn4.AddMessage("I think you're right about that.", "MC HUMMUS");
            cn4.AddMessage("Want to go to the library with me?", "MC HUMMUS");
            cn4.AddChild(cnYesLib);
            cn4.AddChild(cnNoLib);
            cnYesCat.AddEvent(new EmotionChange(Animation.Type.happy));
            cnYesCat.AddMessage("Yup. Everyone has seen my cat. He's pretty cool.", "MC HUMMUS");
            cnYesCat.AddMessage("Want to go to the library with me?", "MC HUMMUS");
            cnYesCat.AddChild(cnYesLib);
            cnYesCat.AddChild(cnNoLib);
            cnNoLib.AddEvent(new EmotionChange(Animation.Type.angry));
            cnNoLib.AddMessage("The objective is to go to the library with him. Why did you think it was a good idea to say going to the library with him sounded gay?");
            cnNoCat.AddEvent(new EmotionChange(Animation.Type.angry));
            cnNoCat.AddMessage("What is the matter with you!", "MC HUMMUS");
            cnNoCat.AddMessage("Everyone has seen my cat. Fuck you!", "MC HUMMUS");
            // flCat is cnNoCat's only child, so it is the sole continuation after that node's
            // messages.
            cnNoCat.AddChild(flCat);
            cnYesLib.AddEvent(new EmotionChange(Animation.Type.happy));
            cnYesLib.AddMessage("Good job! MC Hummus puts away his rapping gear and you both head over to the library");
            flCat.AddEvent(new EmotionChange(Animation.Type.angry));
            flCat.AddMessage("MC Hummus is angry that you haven't seen his cat.");
            flCat.AddMessage("He kicks you out of the bathroom so that he can rap in peace.");
        }
        private ConversationNode cn2;
        private ConversationNode cn3;
        private ConversationNode cn4;
        private ConversationNode cnYesCat;
        private SuccessNode cnYesLib;
        private FailureNode cnNoLib;
        private ConversationNode cnNoCat;
        private FailureNode flCat;
    }
}
