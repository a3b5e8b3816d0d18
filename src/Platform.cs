/// <summary>
/// Passes event logging, purchases and the feature view through to PhoneSdk. It also lists the five
/// sale tools by asset name, with a description for each.
/// </summary>
public static class Platform {

	/// <summary>
	/// Names and descriptions are matched by index, so both arrays must keep the same order and
	/// length.
	/// </summary>
	public static string[] saleToolName = {
		"Tool_Laser",
		"Tool_Scalpel",
		"Tool_Styptic",
		"Tool_Suture",
		"Tool_Adrenalin"
	};

	public static string[] saleToolDes = {
		"Laser: cuts the organ down in one go.",
		"Golden scalpel: opens a cut at once.",
		"Styptic: stops all bleeding.",
		"Suture kit: closes every wound.",
		"Adrenalin: gives the patient back his HP."
	};

	public static void Flurry_AbandonAdvice(int level)
	{
		PhoneSdk.LogEvent("AbandonAdvice", level);
	}

	public static void Flurry_LTOShow(int index)
	{
		PhoneSdk.LogEvent("LTOShow", index);
	}

	public static void Flurry_LTOBuy(int index)
	{
		PhoneSdk.LogEvent("LTOBuy", index);
	}

	public static void Billing(int product)
	{
		PhoneSdk.Purchase(product);
	}

	public static void HideFeatureView()
	{
		PhoneSdk.ShowFeatureView(false);
	}

	public static void ShowFeatureView()
	{
		PhoneSdk.ShowFeatureView(true);
	}
}
