// Stands in for Xamarin.Forms, which no registry here serves: the page, layouts and controls that SoapResult.xaml names,
// with the attributes that it sets. Nothing draws; colours, fonts, options and padding are kept as their text.

using System;
using System.Collections.Generic;

namespace Xamarin.Forms
{
	public class ContentPage : VisualElement
	{
		public string Title { get; set; }
		public View Content { get; set; }

		public override IEnumerable<Element> LogicalChildren => new Element[] { Content };
	}

	public class ScrollView : View
	{
		public View Content { get; set; }

		public override IEnumerable<Element> LogicalChildren => new Element[] { Content };
	}

	public enum StackOrientation
	{
		Vertical,
		Horizontal
	}

	public class StackLayout : View
	{
		public IList<View> Children { get; } = new List<View> ();
		public StackOrientation Orientation { get; set; }
		public double Spacing { get; set; }
		public string Padding { get; set; }

		public override IEnumerable<Element> LogicalChildren => Children;
	}

	public class Button : View
	{
		public string Text { get; set; }
		public string TextColor { get; set; }
		public string FontAttributes { get; set; }
		public double FontSize { get; set; }
		public int BorderRadius { get; set; }

		public event EventHandler Clicked;

		// What the platform calls when the button is tapped.
		public void SendClicked ()
		{
			Clicked?.Invoke (this, EventArgs.Empty);
		}
	}

	public class Label : View
	{
		public string Text { get; set; }
		public string TextColor { get; set; }
	}
}
