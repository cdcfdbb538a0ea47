/*
 * Styles a CustomEntry's native Android text box. It picks text alignment from the device language
 * and the "CurrentLangId" stored in application properties. When curved corners are on, it also
 * draws a rounded white background with a border and an optional right-side icon. It always sets
 * 12dp of left and right padding, converted to pixels with DpToPixels.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;
using Java.Util;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WelveTia.Helper;
using WelveTia.Droid;
using System.IO;
using Debug = System.Diagnostics.Debug;

[assembly: ExportRenderer(typeof(CustomEntry), typeof(CustomEntryRenderer))]
namespace WelveTia.Droid
{
  

    public class CustomEntryRenderer : EntryRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                var view = (CustomEntry)Element;
                var language = Locale.Default.Language;

                
                // TryGetValue leaves CurrentLangId null when the key is missing, which selects the
                // branch that uses the device language alone.
                Application.Current.Properties.TryGetValue("CurrentLangId", out var CurrentLangId);
                
                if (CurrentLangId != null)
                {
                    // With a stored id on an "ar" device, id "2" aligns to TextEnd and any other
                    // id aligns to TextStart. On any other device language the text aligns to
                    // TextEnd whatever the id.
                    if (language == "ar")
                    {
                        if(CurrentLangId.ToString() == "2")
                          
                            Control.TextAlignment = Android.Views.TextAlignment.TextEnd; 
                        else
                            Control.TextAlignment = Android.Views.TextAlignment.TextStart;
                    }
                    else
                    {
                        Control.TextAlignment = Android.Views.TextAlignment.TextEnd; 
                    }
                }
                else
                {
                    // Without a stored id, Arabic devices align to TextStart and all others align
                    // to TextEnd.
                    if (language == "ar")

                        Control.TextAlignment = Android.Views.TextAlignment.TextStart;
                    else
                        Control.TextAlignment = Android.Views.TextAlignment.TextEnd;
                }


                // The icon is set only inside this branch, so an entry without curved corners
                // never gets or clears an icon here.
                if (view.IsCurvedCornersEnabled)
                {
                    GradientDrawable gd = new GradientDrawable();
                    gd.SetShape(ShapeType.Rectangle);
                    gd.SetColor(Xamarin.Forms.Color.White.ToAndroid());
                    gd.SetStroke(view.BorderWidth, view.BorderColor.ToAndroid());
                    // CornerRadius is given in dp and converted, so corners look the same on every
                    // screen density.
                    gd.SetCornerRadius(DpToPixels(this.Context, Convert.ToSingle(view.CornerRadius)));
                    SetIcon(view);
                    Control.SetBackground(gd);
                    

                }
                // Only the horizontal padding is replaced; the current top and bottom padding of
                // the control are kept.
                Control.SetPadding((int)DpToPixels(Context, Convert.ToSingle(12)), 
                                   Control.PaddingTop, 
                                   (int)DpToPixels(Context, 
                                   Convert.ToSingle(12)), 
                                   Control.PaddingBottom);
            }
        }


        /// <summary>
        /// Scales by the device density. Example: at density 2.0, 12dp returns 24.0f, which the
        /// padding call truncates to 24.
        /// </summary>
        public static float DpToPixels(Context context, float valueInDp)
        {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;
            return TypedValue.ApplyDimension(ComplexUnitType.Dip, valueInDp, metrics);
        }

        /// <summary>
        /// Looks up a drawable resource by the icon's file name without its extension, so
        /// "search.png" looks for a drawable named "search". GetIdentifier returns 0 when nothing
        /// matches, and then the icon is left unchanged. An empty or null Icon clears all four
        /// compound drawables.
        /// </summary>
        private void SetIcon(CustomEntry view)
        {
            if (!string.IsNullOrEmpty(view.Icon))
            {
                try
                {
                    int resourceID = Control.Context.Resources.GetIdentifier(
                        System.IO.Path.GetFileNameWithoutExtension(view.Icon),
                        "drawable", Control.Context.PackageName);

                    if (resourceID != 0)
                        Control.SetCompoundDrawablesWithIntrinsicBounds(0, 0, resourceID, 0);
                }
                catch (Exception ex)
                {
                    // Lookup failures are written to the console and do not stop the renderer.
                    Console.WriteLine(ex.Message);
                }
            }
            else
                Control.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
        }
    }


   
}
