// Stands in for the Unity Ads network (UnityEngine.Advertisements). No ad is fetched: videos are
// ready once it was initialized with a game id, and showing one prints the line the video would
// show on screen.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;

		public static void Initialize(string id)
		{
			gameId = id;
			if (IsReady(null)) Console.WriteLine("Unity Ads: initialized, game " + gameId);
		}

		public static bool IsReady(string placementId) { return !string.IsNullOrEmpty(gameId); }

		public static void Show(string placementId)
		{
			if (IsReady(placementId)) Console.WriteLine($"Unity Ads: showing {placementId}, game {gameId}");
		}
	}
}
