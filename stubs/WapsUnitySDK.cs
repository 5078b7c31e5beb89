// Stand-in for the ad SDK, an ad service: it shows no ad and prints one line a call.
using System;

public static class WapsUnitySDK {
	public static void init() => Console.WriteLine("ads: init");
	public static void popAdShowAction() => Console.WriteLine("ads: pop-up ad");
	public static void quitAdShowAdAction() => Console.WriteLine("ads: exit dialog");
}
