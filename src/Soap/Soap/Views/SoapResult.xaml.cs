/*
 * Displays a FinalResult on a page: the constructor sets it as the binding context, and five
 * handlers each flip the visibility of one named element. Each section therefore shows and hides
 * independently each time its handler runs.
 */
using System;

using Soap.Models;
using XLabs;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Soap.Views
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class SoapResult : ContentPage
	{
		public SoapResult (FinalResult finalResult)
		{
			// A null result is rejected before any component is loaded, so the page never exists
			// without a model.
			if (finalResult == null) {
				throw new ArgumentException ();
			}
			InitializeComponent ();
			// This is set after InitializeComponent, so the loaded bindings read from this result.
			BindingContext = finalResult;
		}

		/// <summary>
		/// Tab1 through Tab5 share one toggle pattern: each call inverts IsVisible, so two calls
		/// restore the starting state.
		/// </summary>
		void Tab1(object sender, EventArgs e)
		{
			if (Fatty.IsVisible == false)
			{
				Fatty.IsVisible = true;
			}
			else
			{
				Fatty.IsVisible = false;
			}
		}

		void Tab2(object sender, EventArgs e)
		{
			if (Recipe.IsVisible == false)
			{
				Recipe.IsVisible = true;
			}
			else
			{
				Recipe.IsVisible = false;
			}
		}

		void Tab3(object sender, EventArgs e)
		{
			if (Lye.IsVisible == false)
			{
				Lye.IsVisible = true;
			}
			else
			{
				Lye.IsVisible = false;
			}
		}

		void Tab4(object sender, EventArgs e)
		{
			if (Quality.IsVisible == false)
			{
				Quality.IsVisible = true;
			}
			else
			{
				Quality.IsVisible = false;
			}
		}

		void Tab5(object sender, EventArgs e)
		{
			if (BenchMark.IsVisible == false)
			{
				BenchMark.IsVisible = true;
			}
			else
			{
				BenchMark.IsVisible = false;
			}
		}
	}
}
