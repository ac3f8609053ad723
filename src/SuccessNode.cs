/*
 * A ConversationNode that reports green as its text colour and throws on AddChild, so it can only
 * be a leaf.
 */
namespace Fivesome
{
    public class SuccessNode : ConversationNode
    {
        public SuccessNode(string leading_to_text)
            : base(leading_to_text)
        {
        }

        public override Microsoft.Xna.Framework.Color text_colour
        {
            get { return Microsoft.Xna.Framework.Color.Green; }
        }

        public override void AddChild(Node n)
        {
            throw new System.Exception("Success nodes are like Ben Eldania. They should not have children.");
        }
    }
}
