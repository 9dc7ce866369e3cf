// Stands in for the app store's billing. No purchase is ever paid here: the store's own dialog
// would tell the player, so the stand-in prints it. Only a test's own call may make it pay.
using System;

public static class Billing
{
	/// <summary>Set only by the tests (internal, seen by the test assembly alone).</summary>
	internal static bool pays;

	/// <summary>True when the purchase of productId was paid.</summary>
	public static bool Purchase(string productId)
	{
		Console.WriteLine(pays ? "Billing: " + productId + " paid" : "Billing: " + productId + " was not paid");
		return pays;
	}
}
