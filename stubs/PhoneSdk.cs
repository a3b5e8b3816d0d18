// Stand-in for the phone's SDKs behind Platform: Flurry analytics prints each event, the store
// answers every purchase unpaid, and the feature-view ad prints when it shows or hides.
public static class PhoneSdk
{
	public static void LogEvent(string eventName, int value)
	{
		System.Console.WriteLine("Analytics: " + eventName + " " + value);
	}

	public static bool Purchase(int product)
	{
		System.Console.WriteLine("Store: product " + product + " not paid");
		return false;
	}

	public static void ShowFeatureView(bool show)
	{
		System.Console.WriteLine("Feature view: " + (show ? "shown" : "hidden"));
	}
}
