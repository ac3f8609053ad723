// Stand-in for XNA's GamerServices sign-in and component: not the console's service, only what
// the game calls. Nobody is ever signed in here.
namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The component a game adds to use the Guide; here it does nothing more.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    /// <summary>
    /// The profiles signed in on each controller: none.
    /// </summary>
    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }

    public class SignedInGamer : Gamer
    {
        public bool IsSignedInToLive { get; }
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; }
    }
}
