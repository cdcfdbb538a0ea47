// Stands in for the Android views the renderers set up (Mono.Android and AndroidX): Android.Views.View (padding,
// background, text alignment, layout direction), Android.Widget.EditText (compound drawables) and the AppCompat
// Toolbar (colours). A view keeps what it is given; that is what the screen would show.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public enum TextAlignment
    {
        Inherit = 0,
        Gravity = 1,
        TextStart = 2,
        TextEnd = 3,
        Center = 4,
        ViewStart = 5,
        ViewEnd = 6,
    }

    public enum LayoutDirection
    {
        Ltr = 0,
        Rtl = 1,
        Inherit = 2,
        Locale = 3,
    }

    public class View
    {
        public View(Context context) => Context = context;

        public Context Context { get; }
        public virtual TextAlignment TextAlignment { get; set; } = TextAlignment.Gravity;
        public virtual LayoutDirection LayoutDirection { get; set; } = LayoutDirection.Inherit;
        public Drawable Background { get; private set; }
        public Color BackgroundColor { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public void SetBackground(Drawable background) => Background = background;
        /// <summary>
        /// Here the colour is kept apart from Background, which stays as it was. On Android,
        /// setting a background colour replaces the background with a drawable of that colour, so
        /// the two are one.
        /// </summary>
        public virtual void SetBackgroundColor(Color color) => BackgroundColor = color;

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class EditText : View
    {
        public EditText(Context context) : base(context) { }

        /// <summary>The drawable resource ids left, top, right and bottom of the text (0 for none).</summary>
        public int[] CompoundDrawableIds { get; private set; } = new int[4];

        /// <summary>
        /// This stores the ids only; Android loads the drawables, and 0 leaves that side empty.
        /// </summary>
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
            => CompoundDrawableIds = new[] { left, top, right, bottom };
    }
}

namespace AndroidX.AppCompat.Widget
{
    using Android.Views;

    public class Toolbar : View
    {
        public Toolbar(Context context) : base(context) { }

        public Color TitleTextColor { get; private set; }
        public void SetTitleTextColor(Color color) => TitleTextColor = color;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;
        public override string ToString() => "#" + ((uint)ToArgb()).ToString("X8");
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable
    {
    }

    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
        Line = 2,
        Ring = 3,
    }

    /// <summary>A shape drawn with a fill colour, a stroke and rounded corners.</summary>
    public class GradientDrawable : Drawable
    {
        public ShapeType Shape { get; private set; }
        public Color Color { get; private set; }
        public int StrokeWidth { get; private set; }
        public Color StrokeColor { get; private set; }
        public float CornerRadius { get; private set; }

        public void SetShape(ShapeType shape) => Shape = shape;
        public void SetColor(Color argb) => Color = argb;
        public void SetCornerRadius(float radius) => CornerRadius = radius;

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }
    }
}
