/*
 * Fills a character slot with nothing: it is typed as Character.Type.NONE, and its Draw and Update
 * do no work, so the slot stays blank on screen.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Fivesome.Characters
{
    //------- EMPTY CHARACTER CLASS - for blank space
    public class EmptyCharacter : Character
    {
        public EmptyCharacter()
            : base(Character.Type.NONE)
        {

        }

        #region Node Drawing Methods

        public override void Draw(SpriteBatch spriteBatch)
        {
            /* .. do nothing */
        }

        public override void Update(GameTime gameTime)
        {
            /* .. do nothing */
        }

        #endregion
    }
}
