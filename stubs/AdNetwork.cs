// Stand-in for the ad network, which is not rebuilt here: it shows no ad, and only logs and keeps the
// location it was asked for.
using UnityEngine;

public class AdNetwork {
	public static string location;
	public static void showChartboost (string location) {
		AdNetwork.location = location;
		Debug.Log("ad stand-in: no ad at " + location);
	}
}
