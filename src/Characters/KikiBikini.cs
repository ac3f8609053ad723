/*
 * Sets up Kiki in her bikini as a character with idle, angry, laughing, sad and happy animations,
 * all anchored at (240, 0). It then switches to the requested starting emotion and records it as
 * initial_emotion.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fivesome.Characters
{
    public class KikiBikini : Character
    {
        public KikiBikini(Animation.Type initial_emotion) : base(Character.Type.KIKI_BIKINI)
        {
            Vector2 position = new Vector2(240, 0);
            // Idle points at a single laughing frame rather than its own folder. Laughing is the
            // only reaction registered with false as its fourth argument.
            reactions.Add(new Animation(Animation.Type.idle, "Characters//KikiCompressed//Bikini//Laughing//laughing0021", position, true, 15));
            reactions.Add(new Animation(Animation.Type.angry, "Characters//KikiCompressed//Bikini//Angry//angry", position, true, 15));
            reactions.Add(new Animation(Animation.Type.laughing, "Characters//KikiCompressed//Bikini//Laughing//laughing", position, false, 15));
            reactions.Add(new Animation(Animation.Type.sad, "Characters//KikiCompressed//Bikini//Sad//sad", position, true, 15));
            reactions.Add(new Animation(Animation.Type.happy, "Characters//KikiCompressed//Bikini//Smiling//smiling", position, true, 15));
            ChangeEmotion(initial_emotion);
            this.initial_emotion = initial_emotion;
        }

        /// <summary>
        /// Without an argument, Kiki starts idle.
        /// </summary>
        public KikiBikini()
            : this(Animation.Type.idle)
        {
        }
    }
}
