// Stand-in for the AdColony plug-in. No ad network is reached: a configured zone's ad starts and
// finishes at once, unshown.
using System;
using System.Collections.Generic;

public class AdColony {
	public static Action OnVideoStarted;
	public static Action<bool> OnVideoFinished;
	
	private static HashSet<string> zones = new HashSet<string>();
	
	public static void Configure(string version, string appId, string[] zoneIds) {
		Console.WriteLine("AdColony: configure " + appId + " version " + version);
		zones.UnionWith(zoneIds);
	}
	
	public static bool ShowVideoAd(string zoneId) {
		Console.WriteLine("AdColony: show video ad in " + zoneId);
		if(!zones.Contains(zoneId)) return false;
		
		if(OnVideoStarted != null) {
			OnVideoStarted();
		}
		if(OnVideoFinished != null) {
			OnVideoFinished(false);
		}
		return true;
	}
}
