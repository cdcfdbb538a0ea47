/*
 * Lets XAML look up a text key in the app's resource strings, returning the key itself when no
 * entry exists and an empty string when no key is given.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Reflection;
using System.Globalization;
using System.Resources;

namespace WelveTia.Helper
{
[ContentProperty("Text")]
public class TranslateExtension : IMarkupExtension
{
	const string ResourceId = "WelveTia.Resources.AppResources";

	static readonly Lazy<ResourceManager> resmgr = new Lazy<ResourceManager>(() => new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));

	public string Text { get; set; }

	public object ProvideValue(IServiceProvider serviceProvider)
	{
		if (Text == null)
			return "";

		// When no default culture has been set, this is null and ResourceManager falls back to the
		// current UI culture.
		var ci = CultureInfo.DefaultThreadCurrentCulture;

		string translation = resmgr.Value.GetString(Text, ci);

		if (translation == null)
		{
			translation = Text; // fallback
		}
		return translation;
	}
}
}
