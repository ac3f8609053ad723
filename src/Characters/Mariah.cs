/*
 * Sets up Mariah as a character with six reactions, all anchored at (200, 0): idle, confused,
 * angry, happy, in love and laughing. It then switches to the requested starting emotion and
 * records it as initial_emotion.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fivesome.Characters
{
    public class Mariah : Character
    {
        public Mariah(Animation.Type initial_emotion)
            : base(Character.Type.MARIAH)
        {
            Vector2 position = new Vector2(200, 0);
            // Idle reuses the first in-love frame. As with Kiki, only laughing passes false as the
            // fourth argument.
            reactions.Add(new Animation(Animation.Type.idle, "Characters//MariahCompressed//in-love//in-love0001", position, true, 15));
            reactions.Add(new Animation(Animation.Type.confused, "Characters//MariahCompressed//confused//confused", position, true, 15));
            reactions.Add(new Animation(Animation.Type.angry, "Characters//MariahCompressed//angry//angry", position, true, 15));
            reactions.Add(new Animation(Animation.Type.happy, "Characters//MariahCompressed//happy//happy", position, true, 15));
            reactions.Add(new Animation(Animation.Type.inlove, "Characters//MariahCompressed//in-love//in-love", position, true, 15));
            reactions.Add(new Animation(Animation.Type.laughing, "Characters//MariahCompressed//laughing//laughing", position, false, 15));
            ChangeEmotion(initial_emotion);

            this.initial_emotion = initial_emotion;
        }

        /// <summary>
        /// The parameterless form starts Mariah idle.
        /// </summary>
        public Mariah()
            : this(Animation.Type.idle)
        {
        }
    }
}
