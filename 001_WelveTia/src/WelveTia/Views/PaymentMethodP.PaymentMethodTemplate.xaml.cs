/*
 * Builds, in code, the view for one payment method item: a one-column, one-row grid that reacts to
 * a single tap and holds two things, a hidden label bound to PaymentMethodSystemName and a rounded
 * frame whose nested horizontal stacks carry a bold black label bound to Name. The owning page is
 * held in root so that the tap reaches its ItemSelectPaymentMethod handler. parentValues carries
 * the outer chain of objects, which the font size conversion uses as context. LoadDataTemplate
 * first creates every element, then sets properties and bindings, and finally nests children from
 * the inside out before returning the grid. Neither binding names a source, so both resolve
 * against the binding context the grid later receives.
 */
using System;
using System.Reflection;
using Xamarin.Forms;
using WelveTia.Models;
namespace WelveTia.Views
{
	public partial class PaymentMethodP : global::Xamarin.Forms.ContentPage
	{
		/// <summary>
		/// Signature for a handler that receives an EventLoggClassDto item and an
		/// Action&lt;string&gt; through which it reports a string result.
		/// </summary>
		public delegate void DoSomeDelegateCheckOutRevenue(EventLoggClassDto item, global::System.Action<string> callback);
		/// <summary>
		/// Same shape as DoSomeDelegateCheckOutRevenue: an EventLoggClassDto plus a string
		/// callback.
		/// </summary>
		public delegate void DoSomeDelegateCheckOut(EventLoggClassDto item, global::System.Action<string> callback);
		/// <summary>
		/// Each LoadDataTemplate call builds a new, independent grid, so one instance can produce
		/// many item views; both fields must be assigned before the first call.
		/// </summary>
		private sealed class PaymentMethodTemplate {
			/// <summary>
			/// Outer objects that are appended after this template's own ancestors; it must not be
			/// null when LoadDataTemplate runs, because its Length is read there.
			/// </summary>
			internal object[] parentValues;
			/// <summary>
			/// Page whose ItemSelectPaymentMethod handles taps; if it is null, building the tap
			/// handler delegate throws an exception.
			/// </summary>
			internal global::WelveTia.Views.PaymentMethodP root;
			/// <summary>
			/// Nothing is set up here; the caller fills parentValues and root afterwards.
			/// </summary>
			public PaymentMethodTemplate ()
			{
			}

			/// <summary>
			/// Returns the finished grid typed as object, since that is the only result the caller
			/// needs.
			/// </summary>
			internal object LoadDataTemplate ()
			{
				// Every element is created before any property is set and is registered with the
				// visual diagnostics service together with a position in the page markup, so
				// tooling can map a live element back to where it is declared.
				global::Xamarin.Forms.ColumnDefinition columnDefinition;
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(columnDefinition = new global::Xamarin.Forms.ColumnDefinition()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)303, (int)42);
				global::Xamarin.Forms.RowDefinition rowDefinition;
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(rowDefinition = new global::Xamarin.Forms.RowDefinition()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)306, (int)42);
				global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer;
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(tapGestureRecognizer = new global::Xamarin.Forms.TapGestureRecognizer()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)322, (int)42);
				global::Xamarin.Forms.Xaml.BindingExtension bindingExtension;
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(bindingExtension = new global::Xamarin.Forms.Xaml.BindingExtension()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)308, (int)62);
				global::WelveTia.Helper.CustomLabel customLabel;
				// Label that is later made invisible; it only carries the system name in the tree.
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(customLabel = new global::WelveTia.Helper.CustomLabel()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)308, (int)38);
				global::Xamarin.Forms.Xaml.BindingExtension bindingExtension1;
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(bindingExtension1 = new global::Xamarin.Forms.Xaml.BindingExtension()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)314, (int)97);
				global::WelveTia.Helper.CustomLabelBold enterCode;
				// The visible bold label; its variable name enterCode is reused below as the font
				// size target.
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(enterCode = new global::WelveTia.Helper.CustomLabelBold()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)314, (int)50);
				global::Xamarin.Forms.StackLayout stackLayout;
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(stackLayout = new global::Xamarin.Forms.StackLayout()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)312, (int)46);
				global::Xamarin.Forms.StackLayout stackLayout1;
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(stackLayout1 = new global::Xamarin.Forms.StackLayout()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)311, (int)42);
				global::Xamarin.Forms.Frame frame;
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(frame = new global::Xamarin.Forms.Frame()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)309, (int)38);
				global::Xamarin.Forms.Grid grid;
				// Created last but becomes the root that every other element is nested under.
				global::Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo((object)(grid = new global::Xamarin.Forms.Grid()), (global::System.Uri)(new global::System.Uri("Views\\PaymentMethodP.xaml" + ";assembly=" + "WelveTia", global::System.UriKind.RelativeOrAbsolute)), (int)301, (int)34);
				// A fresh name scope per grid keeps name lookups inside this item's tree, separate
				// from the page and from sibling items.
				var nameScope = new global::Xamarin.Forms.Internals.NameScope();
				global::Xamarin.Forms.Internals.NameScope.SetNameScope((global::Xamarin.Forms.BindableObject)grid, (global::Xamarin.Forms.Internals.INameScope)nameScope);
				((global::Xamarin.Forms.BindableObject)columnDefinition).SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, (object)new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*"));
				((global::Xamarin.Forms.DefinitionCollection<global::Xamarin.Forms.ColumnDefinition>)(object)((global::Xamarin.Forms.BindableObject)grid).GetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty)).Add(columnDefinition);
				((global::Xamarin.Forms.BindableObject)rowDefinition).SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, (object)new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("60"));
				((global::Xamarin.Forms.DefinitionCollection<global::Xamarin.Forms.RowDefinition>)(object)((global::Xamarin.Forms.BindableObject)grid).GetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty)).Add(rowDefinition);
				// One tap anywhere on the grid, including over the frame, raises the page's
				// handler with the grid as sender.
				tapGestureRecognizer.Tapped += new global::System.EventHandler(root.ItemSelectPaymentMethod);
				((global::Xamarin.Forms.BindableObject)tapGestureRecognizer).SetValue(global::Xamarin.Forms.TapGestureRecognizer.NumberOfTapsRequiredProperty, (object)1);
				((global::Xamarin.Forms.View)grid).GestureRecognizers.Add((global::Xamarin.Forms.IGestureRecognizer)tapGestureRecognizer);
				// Binds the hidden label's text to PaymentMethodSystemName; IsVisible is set to
				// False below, so the value is present but never shown.
				bindingExtension.Path = "PaymentMethodSystemName";
				// A plain path binding needs no services, so passing a null provider is enough to
				// turn the extension into a Binding.
				var bindingBase = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)bindingExtension).ProvideValue((global::System.IServiceProvider)null);
				((global::Xamarin.Forms.BindableObject)customLabel).SetBinding(global::Xamarin.Forms.Label.TextProperty, (global::Xamarin.Forms.BindingBase)bindingBase);
				((global::Xamarin.Forms.BindableObject)customLabel).SetValue(global::Xamarin.Forms.VisualElement.IsVisibleProperty, (object)new global::Xamarin.Forms.VisualElement.VisibilityConverter().ConvertFromInvariantString("False"));
				((global::System.Collections.Generic.ICollection<global::Xamarin.Forms.View>)grid.Children).Add((global::Xamarin.Forms.View)customLabel);
				((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, (object)6f);
				((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.View.MarginProperty, (object)new global::Xamarin.Forms.Thickness(5, 5, 5, 5));
				((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, (object)global::Xamarin.Forms.Color.WhiteSmoke);
				((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.Grid.RowProperty, (object)0);
				((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, (object)50d);
				((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, (object)false);
				((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.Layout.PaddingProperty, (object)new global::Xamarin.Forms.Thickness(10, 10, 10, 10));
				((global::Xamarin.Forms.BindableObject)stackLayout1).SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, (object)global::Xamarin.Forms.StackOrientation.Horizontal);
				((global::Xamarin.Forms.BindableObject)stackLayout).SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, (object)global::Xamarin.Forms.StackOrientation.Horizontal);
				((global::Xamarin.Forms.BindableObject)stackLayout).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, (object)global::Xamarin.Forms.LayoutOptions.FillAndExpand);
				((global::Xamarin.Forms.BindableObject)enterCode).SetValue(global::Xamarin.Forms.Label.TextColorProperty, (object)global::Xamarin.Forms.Color.Black);
				// The visible label shows the item's Name.
				bindingExtension1.Path = "Name";
				var bindingBase1 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)bindingExtension1).ProvideValue((global::System.IServiceProvider)null);
				((global::Xamarin.Forms.BindableObject)enterCode).SetBinding(global::Xamarin.Forms.Label.TextProperty, (global::Xamarin.Forms.BindingBase)bindingBase1);
				((global::Xamarin.Forms.BindableObject)enterCode).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, (object)global::Xamarin.Forms.LayoutOptions.StartAndExpand);
				((global::Xamarin.Forms.BindableObject)enterCode).SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, (object)global::Xamarin.Forms.LayoutOptions.Center);
				// The font size goes through FontSizeConverter as the string "16" instead of a
				// number, so the converter needs a service provider describing where the value is
				// applied.
				var customLabelBold = (global::Xamarin.Forms.BindableObject)enterCode;
				global::Xamarin.Forms.BindableProperty fontSizeProperty = global::Xamarin.Forms.Label.FontSizeProperty;
				var fontSizeConverter = new global::Xamarin.Forms.FontSizeConverter();
				var value = "16";
				// One service provider collects the value target, reference, type resolver and
				// line info services that the converter may ask for.
				var serviceProvider = new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider();
				var ixmlLineInfoProvider = serviceProvider;
				var serviceType = typeof (global::Xamarin.Forms.Xaml.IProvideValueTarget);
				int num;
				// Example: if this.parentValues has 3 entries, the new array has 8. Slots 0 to 4
				// hold enterCode, stackLayout, stackLayout1, frame and grid, innermost first, and
				// slots 5 to 7 receive the copied outer values, so the chain runs from the target
				// label outward.
				var parentValues = new object[(num = this.parentValues.Length) + 5];
				global::System.Array.Copy((global::System.Array)this.parentValues, 0, (global::System.Array)parentValues, 5, num);
				parentValues[0] = (object)enterCode;
				parentValues[1] = (object)stackLayout;
				parentValues[2] = (object)stackLayout1;
				parentValues[3] = (object)frame;
				parentValues[4] = (object)grid;
				// Reports enterCode (slot 0) as the target object and Label.FontSizeProperty as
				// the target property, with this grid's name scope for lookups.
				var simpleValueTargetProvider = new global::Xamarin.Forms.Xaml.Internals.SimpleValueTargetProvider((global::System.Object[])parentValues, (global::System.Object)global::Xamarin.Forms.Label.FontSizeProperty, (global::Xamarin.Forms.Internals.INameScope)nameScope);
				object rootTargetProvider = simpleValueTargetProvider;
				// The same provider object is registered as both IProvideValueTarget and
				// IReferenceProvider, so target and reference queries see one consistent parent
				// chain and name scope.
				ixmlLineInfoProvider.Add(serviceType, (object)simpleValueTargetProvider);
				serviceProvider.Add(typeof (global::Xamarin.Forms.Xaml.IReferenceProvider), (object)rootTargetProvider);
				var xamlServiceProvider = serviceProvider;
				var iXamlTypeResolverServiceType = typeof (global::Xamarin.Forms.Xaml.IXamlTypeResolver);
				// Maps the prefixes declared in the page markup to CLR or XAML namespaces, so a
				// prefixed type name in a converted value can be resolved.
				var xmlNamespaceResolver = new global::Xamarin.Forms.Xaml.Internals.XmlNamespaceResolver();
				// The empty prefix maps to the default Xamarin.Forms namespace.
				xmlNamespaceResolver.Add("", "http://xamarin.com/schemas/2014/forms");
				xmlNamespaceResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
				xmlNamespaceResolver.Add("i18n", "clr-namespace:WelveTia.Helper;assembly=WelveTia");
				xmlNamespaceResolver.Add("LabelHelper", "clr-namespace:WelveTia.Helper");
				xmlNamespaceResolver.Add("local", "clr-namespace:WelveTia.ViewModels");
				xmlNamespaceResolver.Add("ffImage", "clr-namespace:FFImageLoading.Forms;assembly=FFImageLoading.Forms");
				xmlNamespaceResolver.Add("ffimageloading", "clr-namespace:FFImageLoading.Svg.Forms;assembly=FFImageLoading.Svg.Forms");
				xmlNamespaceResolver.Add("controls", "clr-namespace:Plugin.InputKit.Shared.Controls;assembly=Plugin.InputKit");
				xmlNamespaceResolver.Add("controls1", "clr-namespace:Plugin.InputKit.Shared.Controls;assembly=Plugin.InputKit");
				// Unqualified types are resolved against the assembly that contains this template
				// class.
				xamlServiceProvider.Add(iXamlTypeResolverServiceType, (object)new global::Xamarin.Forms.Xaml.Internals.XamlTypeResolver((global::System.Xml.IXmlNamespaceResolver)xmlNamespaceResolver, typeof (global::WelveTia.Views.PaymentMethodP.PaymentMethodTemplate).GetTypeInfo().Assembly));
				// Attaches a markup position to the conversion, so that errors raised while
				// converting "16" point back to a location in the page.
				ixmlLineInfoProvider.Add(typeof (global::Xamarin.Forms.Xaml.IXmlLineInfoProvider), (object)new global::Xamarin.Forms.Xaml.Internals.XmlLineInfoProvider((global::System.Xml.IXmlLineInfo)new global::Xamarin.Forms.Xaml.XmlLineInfo((int)314, (int)179)));
				((global::Xamarin.Forms.BindableObject)customLabelBold).SetValue(fontSizeProperty, (object)((global::Xamarin.Forms.IExtendedTypeConverter)fontSizeConverter).ConvertFromInvariantString(value, (global::System.IServiceProvider)ixmlLineInfoProvider));
				((global::Xamarin.Forms.Layout<global::Xamarin.Forms.View>)stackLayout).Children.Add((global::Xamarin.Forms.View)enterCode);
				((global::Xamarin.Forms.Layout<global::Xamarin.Forms.View>)stackLayout1).Children.Add((global::Xamarin.Forms.View)stackLayout);
				((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.ContentView.ContentProperty, (object)stackLayout1);
				((global::System.Collections.Generic.ICollection<global::Xamarin.Forms.View>)grid.Children).Add((global::Xamarin.Forms.View)frame);
				// The grid is the root of the item: it owns the name scope and the tap recognizer,
				// and its children are the hidden label and the frame in row 0.
				return grid;
			}
		}
	}
}
