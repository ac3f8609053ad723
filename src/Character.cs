/*
 * Keeps a character's emotion animations and picks which one plays. Initialise starts the first
 * idle reaction, and ChangeEmotion switches to the reaction of a given type, either at once or
 * after reversing the current one. Update advances the current animation and, once it reports
 * finished, promotes any animation queued behind it. The subclasses shown fill reactions and call
 * ChangeEmotion in their constructors, which run before Initialise. A lookup that finds no
 * matching reaction falls back to Globals.error_animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Fivesome
{
    public abstract class Character
    {
        public enum State
        {
            not_animating,
            animating,
            reversing,
        }

        public enum Type
        {
            NONE,
            BEN,
            MCHUMMUS,
            MIKO,
            VERONICA,
            VERONICA_GLASSES,
            MARIAH,
            KIKI_BIKINI,
            KIKI_CLOTHED,
            
        }

        /// <summary>
        /// Searched front to back by type, so if two entries share a type only the first one is
        /// ever used.
        /// </summary>
        protected List<Animation> reactions;
        protected Animation current_animation;
        /// <summary>
        /// Set only while a reversible animation plays backwards; Update promotes it and clears it
        /// once the current animation finishes.
        /// </summary>
        protected Animation next_animation;
        protected Animation.Type initial_emotion;
        public readonly Character.Type type;


        public Character(Character.Type type)
        {
            this.type = type;
            reactions = new List<Animation>(4); //most characters will only have 4 animations
        }

        /// <summary>
        /// Starts the first idle reaction, replacing whatever emotion the constructor chose through
        /// ChangeEmotion.
        /// </summary>
        public void Initialise()
        {
            foreach (Animation a in reactions)
            {
                if (a.type == Animation.Type.idle)
                {
                    current_animation = a;
                    current_animation.Initialise();
                    return;
                }
            }

            current_animation = Globals.error_animation; //if it waddled here no idle animation was initialised
        }

        public virtual void Load()
        {
            foreach (Animation a in reactions)
            {
                a.Load();
            }
        }

        public virtual void Update(GameTime gameTime)
        {
            current_animation.Update(gameTime);

            if (current_animation.AnimationFinished && next_animation != null)
            {
                current_animation = next_animation;
                next_animation = null;
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
            // Nothing is drawn while Globals.AT_COCOON is set, but Update keeps advancing the
            // animation.
            if(!Globals.AT_COCOON)
                current_animation.Draw(spriteBatch);
        }

        public void ChangeEmotion(Event eve)
        {
            EmotionChange ec = eve as EmotionChange;
            ChangeEmotion(ec.emotion);
        }

        public void ChangeEmotion(Animation.Type type)
        {
            foreach (Animation a in reactions)
            {
                if (a.type == type)
                {
                    // On the first call from a subclass constructor current_animation is still
                    // null, so the reaction is started directly rather than queued.
                    if (current_animation != null && current_animation.reversible)
                    {
                        current_animation.Reverse();
                        next_animation = a;
                        next_animation.Initialise();
                    }
                    else
                    {
                        current_animation = a;
                        current_animation.Initialise();
                    }
                    return;
                }
            }

            current_animation = Globals.error_animation; //if it waddled here no animation was initialised
        }



    }
}
