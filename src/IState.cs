using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    /// <summary>
    /// An interface for a state that decides the logic of the game.
    /// <see cref="Game1"/> has a collection of states.
    /// </summary>
    public interface IState
    {
        /// <summary>
        /// The container is changing to this state.
        /// </summary>
        void Enter();

        /// <summary>
        /// The container is changing from this state to another.
        /// </summary>
        void Exit();

        /// <summary>
        /// Update the game based on the current state logic.
        /// </summary>
        /// <param name="gameTime"></param>
        void Update(GameTime gameTime);

        /// <summary>
        /// Draw the game based on the current state logic.
        /// </summary>
        /// <param name="gameTime"></param>
        void Draw(GameTime gameTime);
    }
}
