/*
 * Supplies an email, an access token and a rationale setter, and delivers an ID token for a server
 * client id through a callback.
 */
using System;

namespace GooglePlayGames
{
	internal interface TokenClient
	{
		string GetEmail();

		string GetAccessToken();

		void GetIdToken(string serverClientId, Action<string> idTokenCallback);

		void SetRationale(string rationale);
	}
}
