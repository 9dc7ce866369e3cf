using UnityEngine;

/// <summary>
/// The two in-app purchases. Only a paid purchase grants: "removeads" turns the ads off, and
/// "unlocklevels" saves and lifts every level lock.
/// </summary>
public class InappPurchases : MonoBehaviour {

	public void Purchase(string productId)
	{
		if (!Billing.Purchase(productId))
			return;
		if (productId == "removeads") {
			PlayerPrefs.SetInt("Removeads", 1);
			AdsManager.Instance.hideBanner();
		}
		else if (productId == "unlocklevels") {
			// The values GUIManager.Start checks: levellockedN holds N.
			for (int level = 2; level <= 9; level++)
				PlayerPrefs.SetInt("levellocked" + level, level);
			GUIManager gui = GUIManager.Instance;
			foreach (GameObject levelLock in new[] { gui.level2lock, gui.level3lock, gui.mission2Lock, gui.level5lock, gui.level6lock, gui.mission3Lock, gui.level8lock, gui.level9lock })
				levelLock.SetActive(false);
		}
	}
}
