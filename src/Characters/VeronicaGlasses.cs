/*
 * Defines a character that shows one idle image of Veronica in glasses and starts in a chosen
 * emotion, defaulting to idle when none is given.
 */
using System;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace Fivesome.Characters
{
    public class VeronicaGlasses : Character
    {
        public VeronicaGlasses(Animation.Type initial_emotion)
            : base(Character.Type.VERONICA_GLASSES)
        {
            reactions.Add(new Animation(Animation.Type.idle, "Characters//Veronica//veronica_glasses", Vector2.Zero));
            ChangeEmotion(initial_emotion);
            this.initial_emotion = initial_emotion;
        }

        public VeronicaGlasses() : this(Animation.Type.idle) { }
    }

}
