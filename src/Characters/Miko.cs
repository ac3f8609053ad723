/*
 * Sets up the MIKO character with ten reaction animations, all drawn at the same offset. It then
 * puts the character in a starting emotion that the caller chooses, or idle by default. The
 * reactions are registered before ChangeEmotion, so the chosen type is already in the list.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fivesome.Characters
{
    public class Miko : Character
    {
        public Miko(Animation.Type initial_emotion)
            : base (Character.Type.MIKO)
        {
            Vector2 position = new Vector2(200,0);
            // idle and idle_UW reuse assets from the angry and underwear_angry folders rather than
            // folders of their own.
            this.reactions.Add(new Animation(Animation.Type.idle, "Characters//MikoCompressed//angry//angry0001", position));
            this.reactions.Add(new Animation(Animation.Type.idle_UW, "Characters//MikoCompressed//underwear_angry//underwear_angry0001", position));
            this.reactions.Add(new Animation(Animation.Type.angry, "Characters//MikoCompressed//angry//angry", position));
            this.reactions.Add(new Animation(Animation.Type.sad, "Characters//MikoCompressed//hurt//hurt", position));
            this.reactions.Add(new Animation(Animation.Type.kiss, "Characters//MikoCompressed//kiss//kiss", position));
            // laughing and transition are the only reactions given the extra false and 25f
            // arguments.
            this.reactions.Add(new Animation(Animation.Type.laughing, "Characters//MikoCompressed//laugh//laugh", position, false, 25f));
            this.reactions.Add(new Animation(Animation.Type.happy, "Characters//MikoCompressed//smile//smile", position));
            this.reactions.Add(new Animation(Animation.Type.transition, "Characters//MikoCompressed//transition//transition", position, false, 25f));
            this.reactions.Add(new Animation(Animation.Type.angry_UW, "Characters//MikoCompressed//underwear_angry//underwear_angry", position));
            this.reactions.Add(new Animation(Animation.Type.happy_UW, "Characters//MikoCompressed//underwear_smile//underwear_smile", position));

            // set the current emotion
            this.ChangeEmotion(initial_emotion);
            this.initial_emotion = initial_emotion;
        }
        /// <summary>
        /// The parameterless form delegates with idle as the starting emotion.
        /// </summary>
        public Miko() : this(Animation.Type.idle) { }
    }
}
