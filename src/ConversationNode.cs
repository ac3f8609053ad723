/*
 * Models a branching dialogue as a graph of nodes. Each Node keeps its children and the option
 * text that leads into it, and a ConversationNode adds an ordered list of events. Rendering code
 * asks a node for one event at a time through MakeTitle and MakeMessage, and for its outgoing
 * choices through MakeOptions. Each of these appends WrappedText paragraphs to a list the caller
 * owns. FailureNode refuses children, so it can only end a branch.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public abstract class Node
    {
        public List<Node> children;
        public string leading_to_text;

        public Node(string leading_to_text)
        {
            this.leading_to_text = leading_to_text;
            // Five is only the starting capacity. AddChild accepts any number of children, and
            // nothing stops one node from being the child of several parents, which is how
            // branches merge.
            this.children = new List<Node>(5);
        }

        public virtual void AddChild(Node n)
        {
            children.Add(n);
        }

        public virtual Color text_colour
        {
            get { return Color.White; }
        }
        
        public enum Type 
        { 
            Conversation,
            Success, 
            Failure 
        }
    }

    public class ConversationNode : Node
    {
        public List<Event> events;

        public ConversationNode(string leading_to_text) : base(leading_to_text) 
        {
            this.events = new List<Event>(10);
        }

        /// <summary>
        /// The index of the last event, or -1 when the node has none.
        /// </summary>
        public int max_index { get { return events.Count - 1; } }

        public void AddEvent(Event e) { events.Add(e); }

        public void AddMessage(string message)
        {
            AddMessage("", message);
        }
        public void AddMessage(string title, string message)
        {
            events.Add(new EText(title, message));
        }
        public void AddSuccessMessage(string message)
        {
            // This adds green text with no title; AddFailureMessage does the same in red.
            events.Add(new EText("", message, new Color(0, 255, 0)));
        }
        public void AddFailureMessage(string message)
        {
            events.Add(new EText("", message, new Color(255, 0, 0)));
        }

        public void MakeTitle(List<WrappedText> paragraphs, int index)
        {
            string title = "";

            // Events that aren't EText, and EText events with an empty title, add no title
            // paragraph; an index outside events throws.
            if (events[index] is EText)
                title = (events[index] as EText).title;

            if (!string.IsNullOrEmpty(title))
            {
                paragraphs.Add(new WrappedText(Fonts.Moire22Bold, title, Globals.title_safe_rect.Width, Color.White));
            }
        }
        public void MakeMessage(List<WrappedText> paragraphs, int index)
        {
            if (events[index] is EText)
            {
                EText t = (events[index] as EText);
                if (!string.IsNullOrEmpty(t.message))
                {
                    paragraphs.Add(new DrawingInText(Fonts.Moire18, t.message, Globals.title_safe_rect.Width, t.color));
                }
            }
        }

        public void MakeOptions(List<WrappedText> dialogue_options)
        {
            foreach (Node n in children)
            {
                // Children with empty option text are skipped. A position in dialogue_options
                // therefore matches a position in children only while no earlier child was
                // skipped.
                if (n.leading_to_text != "")
                    dialogue_options.Add(new WrappedText(Fonts.Moire18, n.leading_to_text, Globals.title_safe_rect.Width));
            }
        }
    }

    // a structure identical to a regular ConversationNode
    // except that it has an indication of failure. (it can have no children)
    public class FailureNode : ConversationNode
    {
        public readonly string failure_message;

        public FailureNode(string leading_to_text, string failure_message) 
            : base(leading_to_text) 
        {
            this.failure_message = failure_message;
        }

        public override Color text_colour
        {
            get { return Color.Red; }
        }

        /// <summary>
        /// Throwing here keeps failure nodes as leaves; any script that links a child to one fails
        /// at the moment it makes the link.
        /// </summary>
        public override void AddChild(Node n)
        {
            throw new Exception("Failure nodes are like Ben Eldania. They should not have children.");
        }
    }
}
