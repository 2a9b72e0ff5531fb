// Stand-in for the Google Play Games plug-in's local user: there is no account server, so
// Authenticate signs in locally, always succeeds and reports true; PlayGamesPlatform.SignOut signs out.
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesLocalUser : ILocalUser
	{
		private bool signedIn;

		public bool authenticated
		{
			get { return signedIn; }
		}

		public string userName
		{
			get { return signedIn ? "LocalPlayer" : ""; }
		}

		public void Authenticate(System.Action<bool> callback)
		{
			signedIn = true;
			if (callback != null)
			{
				callback(true);
			}
		}

		internal void SignOut()
		{
			signedIn = false;
		}
	}
}
