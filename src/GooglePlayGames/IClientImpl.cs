/*
 * Platform hook that builds a PlatformConfiguration and a TokenClient, optionally reset.
 */
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
	internal interface IClientImpl
	{
		PlatformConfiguration CreatePlatformConfiguration();

		TokenClient CreateTokenClient(bool reset);
	}
}
