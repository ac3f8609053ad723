/*
 * Builds a looping test conversation. The head asks which emotion to show and offers seven
 * children; each child switches the character's animation with an EmotionChange, says one line and
 * links back to the head, so every animation type can be tried in turn. No node adds a Success or
 * Failure event.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fivesome.Scripts
{
    public class EmotionTest : Script
    {
        ConversationNode angry;
        ConversationNode confused;
        ConversationNode happy;
        ConversationNode idle;
        ConversationNode inlove;
        ConversationNode laughing;
        ConversationNode gesture;


        public EmotionTest(Scene scene)
            : base(scene)
        {
            // Each node's constructor string is the text that leads the player to it; the head is
            // given an empty one.
            head = new HeadNode("");

            angry = new ConversationNode("Angry");
            confused = new ConversationNode("Confused");
            happy = new ConversationNode("Happy");
            idle = new ConversationNode("Idle");
            inlove = new ConversationNode("In Love");
            laughing = new ConversationNode("Laughing");
            gesture = new ConversationNode("Gesture");

            head.AddMessage("What emotion do you want me to display", "CHARACTER");
            // Children are added in a different order from the field declarations above; these
            // calls, not the fields, fix the order of the head's children.
            head.AddChild(angry);
            head.AddChild(confused);
            head.AddChild(idle);
            head.AddChild(inlove);
            head.AddChild(laughing);
            head.AddChild(happy);
            head.AddChild(gesture);

            laughing.AddEvent(new EmotionChange(Animation.Type.laughing));
            laughing.AddMessage("I am laughing for some reason.");
            // Linking back to head closes the loop; without it this branch would have no child
            // after its line.
            laughing.AddChild(head);

            angry.AddEvent(new EmotionChange(Animation.Type.angry));
            angry.AddMessage("Oh! You have made me very angry!");
            angry.AddChild(head);

            confused.AddEvent(new EmotionChange(Animation.Type.confused));
            confused.AddMessage("What?! You have confused me.");
            confused.AddChild(head);

            happy.AddEvent(new EmotionChange(Animation.Type.happy));
            happy.AddMessage("I am feeling happy now.");
            happy.AddChild(head);

            inlove.AddEvent(new EmotionChange(Animation.Type.inlove));
            inlove.AddMessage("I am feeling in love with you.");
            inlove.AddChild(head);

            idle.AddEvent(new EmotionChange(Animation.Type.idle));
            idle.AddMessage("I am idle and feeling neutral, like Sam Ortiz.");
            idle.AddChild(head);

            gesture.AddEvent(new EmotionChange(Animation.Type.gesturing));
            gesture.AddMessage("Look at my gesture. Is it not impressive?");
            gesture.AddChild(head);
        }
    }
}
