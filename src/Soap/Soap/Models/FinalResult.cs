// A finished recipe, as the result page (Views/SoapResult.xaml) binds it.

namespace Soap.Models
{
	/// <summary>
	/// Carries a finished recipe's numbers from JSON to the result page. Every member is a double
	/// with a public getter and setter, so System.Text.Json fills each one from the key of the same
	/// name and leaves 0 where that key is absent. The page's {Binding Name} attributes then read
	/// these properties by name through reflection, so renaming a property changes both the JSON
	/// key it reads and the binding it serves.
	/// </summary>
	public class FinalResult
	{
		/// <summary>
		/// Set to 41, this reaches the Quality section as the label text "41", because a string
		/// target takes the value's ToString.
		/// </summary>
		public double Hardness { get; set; }
		public double Cleansing { get; set; }
		public double Bubbly { get; set; }
		public double Conditioning { get; set; }
		public double Creamy { get; set; }
		public double Silky { get; set; }
		public double Longevity { get; set; }
		public double Comedogenic { get; set; }
		public double Iodine { get; set; }
		public double INS { get; set; }
		public double Lauric { get; set; }
		public double Myristic { get; set; }
		public double Palmitic { get; set; }
		public double Stearic { get; set; }
		public double Ricinoleic { get; set; }
		public double Oleic { get; set; }
		public double Linoleic { get; set; }
		public double Linolenic { get; set; }
		public double Saturated { get; set; }
		public double Unsaturated { get; set; }
		public double MoldCapacity { get; set; }
		public double TotalBatchWeight { get; set; }
		public double TotalOilWeight { get; set; }
		public double LyeDiscountSuperfat { get; set; }
		public double LyeConcentration { get; set; }
		public double DualLyeNaOH { get; set; }
		public double DualLyeKOH { get; set; }
		public double WaterDiscount { get; set; }
		public double WaterSubstitution { get; set; }
		public double Fragrance { get; set; }
		public double CausticSodaNaohPurtiy { get; set; }
		public double CausticPotashKohPurity { get; set; }
		public double LyeSolution { get; set; }
		public double CausticSodaNaohGram { get; set; }
		public double CausticPotashKohGram { get; set; }
		public double DistilledWater { get; set; }
		public double SubstitutedLiquidID { get; set; }
		public double LyeSolutionWeight { get; set; }
	}
}
