// Stands in for the native share plugin: the phone's share sheet is a device, so the stand-in
// prints the title and the address that would be shared.
using System;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Console.WriteLine($"Share: {title} {url}");
	}
}
