namespace Fivesome
{
    /// <summary>
    /// A subclass with no behaviour of its own; its type alone marks the root of a script's tree.
    /// </summary>
    public class HeadNode : ConversationNode
    {
        /// <summary>
        /// Constructor for a headnode - needed for SceneManager to 
        /// know that a node is a head node.
        /// </summary>
        /// <param name="leading_to_text">The text which prompts player
        /// to go to this head node. This text is useful for planning 
        /// dialogue trees in Excel.</param>
        public HeadNode(string leading_to_text)
            : base(leading_to_text)
        {
        }
    }
}
