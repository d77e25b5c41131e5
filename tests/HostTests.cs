/*
 * Drives Program.Main end to end by swapping standard input and output for strings, so each test
 * is a script of host commands and its result is every line printed. After each command Main
 * prints one screen: ten lines on settings, one on serial and "level 0" otherwise, so tests slice
 * from the end to read the latest screen. Static engine state such as PlayerPrefs is not reset
 * between Run calls in one process.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class HostTests {
	static string[] Run (string input) {
		StringWriter output = new StringWriter ();
		Console.SetIn (new StringReader (input));
		Console.SetOut (output);
		Program.Main ();
		return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void SerialIsShownAndKept () {
		string[] o = Run ("serial\n");
		int n = int.Parse (o[0].Substring ("serial: ".Length));
		Assert.InRange (n, 30201, 1030200);
		Assert.Equal (o, Run ("serial\n"));
	}

	[Fact]
	public void WrongOrEmptyCodeIsRefused () {
		// Each of the three commands prints one serial line, so a wrong code and an empty one must
		// leave the shown text unchanged.
		string[] o = Run ("serial\ntype 123\ntype\n");
		Assert.Equal (3, o.Length);
		Assert.All (o, line => Assert.Equal (o[0], line));
	}

	[Fact]
	public void EscapeQuits () {
		// Escape makes Main print "quit" and return, so the trailing "serial" is never read and
		// only the first screen comes before it.
		Assert.Equal ("quit", Run ("serial\nkey escape\nserial\n")[1..].Single ());
	}

	[Fact]
	public void LabelsShowValues () {
		string[] o = Run ("settings\nslider Slidermass 120\nslider Slidercameraangle 33600\n");
		Assert.Contains ("Mass    1.2", o[^10..]);
		Assert.Contains ("Angle    24", o[^10..]);
	}

	[Fact]
	public void BackSavesEverySlider () {
		// Slider i gets i + 7, so Slidermass at index 6 gets 13, which the test expects to see as
		// 0.13.
		string input = "settings\n" + string.Concat (Program.sliders.Select ((name, i) => "slider " + name + " " + (i + 7) + "\n"));
		string[] o = Run (input + "click back\nsettings\n");
		Assert.Equal ("level 0", o[^11]);
		Assert.Contains ("Mass    0.13", o[^10..]);
		// The last screen before "click back" ends at ^11; the reopened screen must match it line
		// for line.
		Assert.Equal (o[^21..^11], o[^10..]);
	}

	[Fact]
	public void CancelSavesNothing () {
		string[] o = Run ("settings\nclick resettodefault\nslider Slidermass 4321\nclick cancel\nsettings\n");
		Assert.Equal ("level 0", o[^11]);
		// o[10..20] is the screen printed right after the reset, before the slider moved.
		Assert.Equal (o[10..20], o[^10..]);
	}

	[Fact]
	public void ResetShowsDefaults () {
		string[] o = Run ("settings\nslider Slidermass 4321\nclick back\nsettings\nclick resettodefault\n");
		// Expected labels follow the order of Program.sliders.
		Assert.Equal (new[] { "Throttle    60", "Yaw    2", "Pitch/Roll    3.5", "Self-Levelling    0.2", "Angle    24", "FOV    60", "Mass    0.8", "Drag    0.6", "Angular Drag    5", "Gravity    30" }, o[^10..]);
	}
}
