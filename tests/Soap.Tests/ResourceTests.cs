/*
 * Checks the app's Android resource ids: after UpdateIdValues the library Resource classes hold
 * the app's values, ids outside Styleable are nonzero and distinct, and each styleable array is
 * sorted with one index field per entry pointing at its attribute id.
 */
using System.Linq;

using Xunit;

namespace Soap.Tests
{
	public class ResourceTests
	{
		[Fact]
		public void UpdateIdValuesHandsTheAppsIdsToTheLibraries ()
		{
			Soap.Droid.Resource.UpdateIdValues ();

			Assert.Equal (Soap.Droid.Resource.Attribute.actionBarDivider, XLabs.Forms.Droid.Resource.Attribute.actionBarDivider);
			// Same, not Equal: the library must hold the app's array instance itself.
			Assert.Same (Soap.Droid.Resource.Styleable.ActionBar, XLabs.Forms.Droid.Resource.Styleable.ActionBar);
			Assert.Equal (Soap.Droid.Resource.Styleable.ActionBar_title, XLabs.Forms.Droid.Resource.Styleable.ActionBar_title);
			Assert.Equal (Soap.Droid.Resource.String.Hello, XLabs.Platform.Resource.String.Hello);
			Assert.Equal (Soap.Droid.Resource.Attribute.actionBarSize, Xamarin.Forms.Platform.Android.Resource.Attribute.actionBarSize);
		}

		[Fact]
		public void IdsAreUniqueAndNonZero ()
		{
			var ids = typeof (Soap.Droid.Resource).GetNestedTypes ()
				.Where (kind => kind.Name != "Styleable")
				.SelectMany (kind => kind.GetFields ())
				.Select (field => (int)field.GetValue (null))
				.ToList ();

			Assert.DoesNotContain (0, ids);
			Assert.Equal (ids.Count, ids.Distinct ().Count ());
		}

		[Fact]
		public void EachStyleableIndexPointsAtItsAttribute ()
		{
			var fields = typeof (Soap.Droid.Resource.Styleable).GetFields ();
			foreach (var array in fields.Where (field => field.FieldType == typeof (int[]))) {
				var ids = (int[])array.GetValue (null);
				// The lowercase check skips indices of a longer array: for ActionBar,
				// ActionBar_title counts, but ActionBar_Layout_gravity, an index of an array named
				// ActionBar_Layout, does not.
				var indices = fields.Where (field => field.FieldType == typeof (int) && field.Name.StartsWith (array.Name + "_") && char.IsLower (field.Name [array.Name.Length + 1])).ToList ();

				Assert.Equal (ids.Length, indices.Count);
				Assert.Equal (ids.OrderBy (id => id), ids);
				foreach (var index in indices) {
					var attribute = typeof (Soap.Droid.Resource.Attribute).GetField (index.Name.Substring (array.Name.Length + 1));
					if (attribute == null)
						Assert.InRange (ids [(int)index.GetValue (null)], 0x01010000, 0x0101FFFF);
					else
						Assert.Equal ((int)attribute.GetValue (null), ids [(int)index.GetValue (null)]);
				}
			}
		}
	}
}
