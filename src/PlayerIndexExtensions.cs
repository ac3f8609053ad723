using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace Fivesome
{
    public static class PlayerIndexExtensions
    {
        /// <summary>
        /// True only when a gamer is signed in on this controller, is connected to LIVE and has the
        /// purchase privilege.
        /// </summary>
        public static bool can_buy_game(this PlayerIndex player)
        {
            // Attempts to find the SignedInGamer
            SignedInGamer user_to_check = Gamer.SignedInGamers[player];

            // Return false if `user_to_check` is null, as we can't check for Privileges if we haven't got a user object.
            if (user_to_check == null)
                return false;

            // The user must be signed into LIVE and allowed to purchase content
            if (user_to_check.IsSignedInToLive)
                if (user_to_check.Privileges.AllowPurchaseContent)
                    return true;
            return false;
        }
    }
}
