// Stands in for Xamarin.Forms, which no registry here serves: the base elements, their bindings and the name scope,
// only as far as the Soap Calc result page uses them. Nothing draws; what only a renderer reads is kept as plain values.

using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
	public class Element
	{
		object bindingContext;
		readonly Dictionary<PropertyInfo, string> bindings = new Dictionary<PropertyInfo, string> ();
		internal readonly Dictionary<string, Element> Names = new Dictionary<string, Element> ();

		// Set on an element, the context passes down to its children, and each {Binding Name} takes the context's Name.
		public object BindingContext {
			get { return bindingContext; }
			set {
				bindingContext = value;
				foreach (var binding in bindings) {
					var source = value?.GetType ().GetProperty (binding.Value)?.GetValue (value);
					binding.Key.SetValue (this, binding.Key.PropertyType == typeof (string) ? source?.ToString () : source);
				}
				foreach (var child in LogicalChildren)
					if (child != null)
						child.BindingContext = value;
			}
		}

		public virtual IEnumerable<Element> LogicalChildren => Enumerable.Empty<Element> ();

		/// <summary>
		/// Unlike Xamarin.Forms, nothing is applied here; the value arrives only when
		/// BindingContext is next set.
		/// </summary>
		internal void SetBinding (PropertyInfo property, string path)
		{
			bindings [property] = path;
		}
	}

	public class VisualElement : Element
	{
		public bool IsVisible { get; set; } = true;
		public string BackgroundColor { get; set; }
		public double WidthRequest { get; set; }
	}

	public class View : VisualElement
	{
		public string HorizontalOptions { get; set; }
		public string VerticalOptions { get; set; }
	}

	public static class NameScopeExtensions
	{
		public static T FindByName<T> (this Element element, string name)
		{
			Element found;
			return element.Names.TryGetValue (name, out found) ? (T)(object)found : default (T);
		}
	}
}
