/*
 * Sets up the MCHUMMUS character with four reaction animations at Vector2.Zero. It selects idle
 * last, so idle is already registered when ChangeEmotion runs.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fivesome.Characters
{
    public class MCHummus : Character
    {
        public MCHummus() 
            : base(Character.Type.MCHUMMUS)
        {
            reactions.Add(new Animation(Animation.Type.idle, "mc_idle//idle", Vector2.Zero));
            reactions.Add(new Animation(Animation.Type.angry, "mc_angry//angry", Vector2.Zero));
            reactions.Add(new Animation(Animation.Type.happy, "mc_happy//happy", Vector2.Zero));
            reactions.Add(new Animation(Animation.Type.gesturing, "mc_gesture//gesture", Vector2.Zero));
            ChangeEmotion(Animation.Type.idle);
        }
    }
}
