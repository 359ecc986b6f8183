// Stands in for Xamarin.Forms.Xaml, which no registry here serves: loads a page's embedded .xaml into its element tree.
// Whatever it cannot match (element, attribute, handler) throws, naming it.

using System;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
	/// <summary>
	/// Builds a page from its embedded .xaml by reflection: each element becomes the Xamarin.Forms
	/// view of that name, and attributes set properties from converted text, store bindings or hook
	/// events to the page's methods.
	/// </summary>
	public enum XamlCompilationOptions
	{
		Skip = 1,
		Compile = 2
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class, Inherited = false)]
	public sealed class XamlCompilationAttribute : Attribute
	{
		/// <summary>
		/// The argument is dropped here, unlike Xamarin.Forms, whose attribute keeps it in its
		/// XamlCompilationOptions property.
		/// </summary>
		public XamlCompilationAttribute (XamlCompilationOptions xamlCompilationOptions)
		{
		}
	}

	public static class Extensions
	{
		static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";

		public static void LoadFromXaml (this Element view, Type callingType)
		{
			var name = callingType.FullName + ".xaml";
			using (var stream = callingType.Assembly.GetManifestResourceStream (name)) {
				if (stream == null)
					throw new InvalidOperationException ("No embedded resource " + name);
				Apply (view, XElement.Load (stream), view);
			}
		}

		static void Apply (Element element, XElement xml, Element root)
		{
			foreach (var attribute in xml.Attributes ()) {
				if (attribute.IsNamespaceDeclaration || attribute.Name == X + "Class")
					continue;
				if (attribute.Name == X + "Name")
					root.Names [attribute.Value] = element;
				else
					Set (element, attribute.Name.LocalName, attribute.Value, root);
			}
			foreach (var child in xml.Elements ()) {
				var dot = child.Name.LocalName.IndexOf ('.');
				if (dot < 0)
					Add (element, null, Create (child, root));
				else
					foreach (var value in child.Elements ())
						Add (element, child.Name.LocalName.Substring (dot + 1), Create (value, root));
			}
		}

		static View Create (XElement xml, Element root)
		{
			var type = typeof (View).Assembly.GetType ("Xamarin.Forms." + xml.Name.LocalName);
			if (type == null || !typeof (View).IsAssignableFrom (type))
				throw new InvalidOperationException ("Unknown element " + xml.Name.LocalName);
			var view = (View)Activator.CreateInstance (type);
			Apply (view, xml, root);
			return view;
		}

		// A child goes into a layout's Children, else into the named property or Content.
		static void Add (Element parent, string name, View child)
		{
			if (name == null && parent is StackLayout layout)
				layout.Children.Add (child);
			else
				Property (parent, name ?? "Content").SetValue (parent, child);
		}

		static void Set (Element element, string name, string value, Element root)
		{
			var handler = element.GetType ().GetEvent (name);
			if (handler != null) {
				var method = root.GetType ().GetMethod (value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof (object), typeof (EventArgs) }, null);
				if (method == null)
					throw new InvalidOperationException ("No handler " + value + "(object, EventArgs) on " + root.GetType ());
				handler.AddEventHandler (element, Delegate.CreateDelegate (handler.EventHandlerType, root, method));
				return;
			}
			var property = Property (element, name);
			if (value.StartsWith ("{Binding "))
				element.SetBinding (property, value.Substring (9).TrimEnd ('}').Trim ());
			else
				property.SetValue (element, property.PropertyType.IsEnum ? Enum.Parse (property.PropertyType, value) : Convert.ChangeType (value, property.PropertyType, CultureInfo.InvariantCulture));
		}

		static PropertyInfo Property (Element element, string name)
		{
			var property = element.GetType ().GetProperty (name);
			if (property == null)
				throw new InvalidOperationException ("No property " + name + " on " + element.GetType ().Name);
			return property;
		}
	}
}
