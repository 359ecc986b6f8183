// Plays the host's part at start, as the Android runtime and a Xamarin.Forms platform would on a phone:
// reads a finished recipe from JSON, hands the app's resource ids to its libraries, opens the result page,
// taps the buttons named after the file, and prints what the screen would show.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

using Soap.Models;
using Soap.Views;
using Xamarin.Forms;

namespace Soap.Example
{
	/// <summary>
	/// Reads the recipe file named by the first argument, then taps each button named by the later
	/// arguments in order. It prints the page afterwards and returns 1 on a button that is not
	/// there.
	/// </summary>
	static class Program
	{
		static int Main (string[] args)
		{
			// Property names must match FinalResult exactly, and keys absent from the file stay 0.
			// A file holding only null gives null here, which SoapResult refuses with
			// ArgumentException.
			var result = JsonSerializer.Deserialize<FinalResult> (File.ReadAllText (args [0]));
			Soap.Droid.Resource.UpdateIdValues ();
			var page = new SoapResult (result);
			foreach (var text in args.Skip (1)) {
				// Searches the whole tree each time, ignoring IsVisible, so a button inside a
				// hidden section can still be tapped. If two buttons share a text, the first one
				// wins.
				var button = Descendants (page).OfType<Button> ().FirstOrDefault (b => b.Text == text);
				if (button == null) {
					Console.Error.WriteLine ("No button \"" + text + "\" on the page");
					return 1;
				}
				button.SendClicked ();
			}
			Console.WriteLine (page.Title);
			foreach (var line in Show (page.Content))
				Console.WriteLine (line);
			return 0;
		}

		static IEnumerable<Element> Descendants (Element element)
		{
			return element.LogicalChildren.SelectMany (child => new[] { child }.Concat (Descendants (child)));
		}

		// The lines that a screen shows of a view: hidden views show nothing, a horizontal layout puts its children side by side.
		static List<string> Show (View view)
		{
			if (!view.IsVisible)
				return new List<string> ();
			if (view is Button button)
				return new List<string> { "[" + button.Text + "]" };
			if (view is Label label)
				return new List<string> { label.Text };
			// Empty children are dropped, so a hidden view leaves no blank column.
			var columns = view.LogicalChildren.Cast<View> ().Select (Show).Where (c => c.Count > 0).ToList ();
			if (columns.Count == 0 || !(view is StackLayout layout && layout.Orientation == StackOrientation.Horizontal))
				return columns.SelectMany (c => c).ToList ();
			var widths = columns.Select (c => c.Max (line => line.Length)).ToList ();
			// Columns are padded to their widest line and joined by two spaces. For example,
			// ["ab","c"] beside ["xyz"] gives "ab  xyz" and "c".
			return Enumerable.Range (0, columns.Max (c => c.Count))
				.Select (row => string.Join ("  ", columns.Select ((c, i) => (row < c.Count ? c [row] : "").PadRight (widths [i]))).TrimEnd ())
				.ToList ();
		}
	}
}
