/*
 * Builds SoapResult pages and checks them through the named section layouts: bound values appear
 * as label text in their sections, each button shows only its own section and hides it again on a
 * second tap, and a null result throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Soap.Models;
using Soap.Views;
using Xamarin.Forms;
using Xunit;

namespace Soap.Tests
{
	public class SoapResultTests
	{
		static readonly string[] Sections = { "Quality", "BenchMark", "Fatty", "Recipe", "Lye" };

		static IEnumerable<Element> Descendants (Element element)
		{
			return element.LogicalChildren.SelectMany (child => new[] { child }.Concat (Descendants (child)));
		}

		static List<string> Texts (SoapResult page, string section)
		{
			// FindByName looks the section up in the page's name scope, and Descendants then
			// collects labels at any depth under it.
			return Descendants (page.FindByName<StackLayout> (section)).OfType<Label> ().Select (label => label.Text).ToList ();
		}

		[Fact]
		public void ShowsBoundValuesInTheirSections ()
		{
			var page = new SoapResult (new FinalResult { Hardness = 41, Lauric = 12, TotalOilWeight = 680, CausticSodaNaohPurtiy = 99 });

			Assert.Contains ("41", Texts (page, "Quality"));
			Assert.Contains ("12", Texts (page, "Fatty"));
			Assert.Contains ("680", Texts (page, "Recipe"));
			Assert.Contains ("99", Texts (page, "Lye"));
			Assert.Contains ("(29-54)", Texts (page, "BenchMark"));
		}

		[Theory]
		[InlineData ("Quality Summary", "Quality")]
		[InlineData ("Benchmark", "BenchMark")]
		[InlineData ("Fatty Acid Summary", "Fatty")]
		[InlineData ("Recipe Summary", "Recipe")]
		[InlineData ("Lye", "Lye")]
		public void EachButtonOpensAndClosesItsSection (string text, string section)
		{
			var page = new SoapResult (new FinalResult ());
			var button = Descendants (page).OfType<Button> ().Single (b => b.Text == text);

			button.SendClicked ();
			// Exactly one of the five sections may be visible after the first tap, so a button
			// that also opened another section fails here.
			Assert.Equal (new[] { section }, Sections.Where (s => page.FindByName<StackLayout> (s).IsVisible));
			button.SendClicked ();
			Assert.False (page.FindByName<StackLayout> (section).IsVisible);
		}

		[Fact]
		public void RefusesAMissingResult ()
		{
			Assert.Throws<ArgumentException> (() => new SoapResult (null));
		}
	}
}
