/*
 * Builds a two-node test script. The head runs a chain of events introducing two characters in
 * turn. Its single child, a SuccessNode, then clears the character, plays a sound, shows red text
 * and ends with Success.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome.Scripts
{
    public class TestScriptTwo : Script
    {
        SuccessNode success;

        public TestScriptTwo(Scene scene)
            : base(scene)
        {
            head = new HeadNode("");

            success = new SuccessNode("");

            head.AddEvent(new CharacterChange(Character.Type.BEN));
            head.AddEvent(new EmotionChange(Animation.Type.happy));
            // EText supplies speaker and line as an event instead of through AddMessage. The
            // speaker may be empty, and a colour can be passed as at the red line below.
            head.AddEvent(new EText("TOM REED", "Hi I'm Tom, the fatass"));

            head.AddEvent(new CharacterChange(Character.Type.MCHUMMUS));
            head.AddEvent(new EmotionChange(Animation.Type.angry)); 
            head.AddEvent(new EText("DJ FALAFEL", "Yo. I'm DJ Falafel"));

            head.AddChild(success);


            success.AddEvent(new CharacterChange(Character.Type.NONE));
            success.AddEvent(new ESound("mario_fail"));

            success.AddEvent(new EText("", "It was nice meeting those dorks" , Color.Red));
            success.AddEvent(new Success());
        }
    }

}
