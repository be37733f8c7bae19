/*
 * Wraps the host's text commands and returns their printed output, joined in order, so a test can
 * assert on everything a sequence of steps printed. The treatment helpers build on each other:
 * Treatment starts fresh and clicks the Character, ScreenOne then uses each tool of the first
 * screen, and ScreenTwo presses next. Teeth and Braces start nothing themselves; they use tools of
 * a screen that must already be open.
 */
using System.Linq;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the example host, as a player's taps would. The engine's state is
/// shared, so the tests run one at a time.
/// </summary>
public static class Play
{
	/// <summary>
	/// A first start with no saved PlayerPrefs, its daily bonus closed.
	/// </summary>
	public static string Fresh ()
	{
		return Host.Start (true) + Host.Do ("send DailyBonusPopup OnCloseButtonClicked");
	}

	public static string Do (params string[] commands)
	{
		return string.Concat (commands.Select (Host.Do));
	}

	public static string Touch (string tool, int steps, params string[] targets)
	{
		// Sends one touch command per target, all with the same step count: Touch("Brush", 95,
		// "a", "b") sends "touch Brush a 95" and then "touch Brush b 95".
		return Do (targets.Select (t => "touch " + tool + " " + t + " " + steps).ToArray ());
	}

	public static void Shows (string name, params string[] parts)
	{
		// Each part must appear somewhere in the shown text, in any order.
		string shown = Host.Do ("show " + name);
		foreach (string part in parts)
			Assert.Contains (part, shown);
	}

	/// <summary>
	/// The treatment screen on top.
	/// </summary>
	public static PlayTreatmentPanel Panel ()
	{
		// Relies on tray1 being a direct child of the panel's object.
		return Host.Find ("tray1").transform.parent.GetComponent<PlayTreatmentPanel> ();
	}

	public static string Treatment ()
	{
		return Fresh () + Do ("send MainMenu OnPlayButtonClicked", "send Character CharacterClicked");
	}

	public static string ScreenOne ()
	{
		// Each tool is picked, touched on its targets and, where the sequence says so, released.
		// "wait 1" lets one second of frames pass before the next tool.
		return Treatment () + Do ("send WaterSquiter ToolPressed", "touch WaterSquiter water1 101", "send WaterSquiter OnRelease", "wait 1",
			"send WaterSuction OnClick", "touch WaterSuction water2 101", "send WaterSuction OnRelease", "wait 1", "send Tissue OnClick")
			+ Touch ("Tissue", 120, "saliva0", "saliva1", "saliva2") + Do ("send Tissue OnRelease", "wait 1", "send Brush ToolPressed")
			+ Touch ("Brush", 95, Enumerable.Range (0, 12).Select (i => "yellowTeeth" + i).ToArray ()) + Do ("wait 1", "send GermKiller OnClick")
			+ Touch ("GermKiller", 1, "germ0", "germ1", "germ2") + Do ("wait 1");
	}

	public static string ScreenTwo ()
	{
		return ScreenOne () + Do ("send nextButton OnNextButtonClicked");
	}

	public static string Teeth ()
	{
		return Do ("send PlaqueRemover OnClick") + Touch ("PlaqueRemover", 1, "Cavity2", "Cavity14", "Cavity21") + Do ("wait 1", "send Forceps OnClick")
			+ string.Concat (new[] { "leftDown", "rightDown", "leftUp", "rightUp" }.Select (q => Do ("touch Forceps " + q + "BlackTeeth 1", "send teethPopup TeethItemClicked 1")))
			+ Do ("wait 1");
	}

	public static string Braces ()
	{
		return Do ("send TarterRemover OnClick") + Touch ("TarterRemover", 1, "Cavity8", "Cavity8", "Cavity10", "Cavity10", "Cavity24", "Cavity24",
			"Cavity25", "Cavity25", "Cavity28", "Cavity28", "Cavity31", "Cavity31") + Do ("wait 1", "send CavityFiller OnClick")
			+ Touch ("CavityFiller", 1, "Cavity5", "Cavity17", "Cavity30") + Do ("wait 1", "send Braces OnClick", "touch Braces bracesOnTeeth 3", "wait 6");
	}
}
