/*
 * Defines the BEN character by registering angry, weight_shift and happy reactions, all at
 * Vector2.Zero; unlike the other characters, it sets no starting emotion.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fivesome.Characters
{
    public class BenEldania : Character
    {
        public BenEldania()
            : base (Character.Type.BEN)
        {
            this.reactions.Add(new Animation(Animation.Type.angry, "Characters//BenEldania//angry//angry", Vector2.Zero));
            this.reactions.Add(new Animation(Animation.Type.weight_shift, "Characters//BenEldania//weight_shift//weight_shift", Vector2.Zero));
            this.reactions.Add(new Animation(Animation.Type.happy, "Characters//BenEldania//happy//happy", Vector2.Zero));
        }
    }
}
