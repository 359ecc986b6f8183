// Stands in for Xamarin.Forms' Android platform: only the Resource field that Soap.Droid.Resource.UpdateIdValues assigns.

namespace Xamarin.Forms.Platform.Android {
	public partial class Resource {
		
		public partial class Attribute {
			public static int actionBarSize;
		}
	}
}
