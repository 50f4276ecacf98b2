// Stand-in for the share plugin, not part of the game: prints what the phone's share sheet would
// be given.
using System;

public static class SocialNetworks
{
	public static void ShareURL (string title, string url)
	{
		Console.WriteLine ("SocialNetworks: share \"" + title + "\" " + url);
	}
}
