// Stands in for Messier16.Forms.Controls.Checkbox (base of the app's CheckboxWrapper: Checked,
// CheckboxBackgroundColor, TickColor). A tap toggles it; it shows a box with or without a tick.
using Xamarin.Forms;

namespace Messier16.Forms.Controls
{
    public class Checkbox : ContentView
    {
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create(nameof(Checked), typeof(bool), typeof(Checkbox), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((Checkbox)b).OnCheckedChanged((bool)n));

        public static readonly BindableProperty CheckboxBackgroundColorProperty =
            BindableProperty.Create(nameof(CheckboxBackgroundColor), typeof(Color), typeof(Checkbox), Color.Default);

        /// <summary>
        /// The color is only stored here: the box is a text glyph, unlike the real Checkbox, which
        /// paints its box and tick in CheckboxBackgroundColor and TickColor.
        /// </summary>
        public static readonly BindableProperty TickColorProperty =
            BindableProperty.Create(nameof(TickColor), typeof(Color), typeof(Checkbox), Color.Default);

        readonly Label box = new Label { Text = "☐" };

        public Checkbox()
        {
            Content = box;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => { if (IsEnabled) Checked = !Checked; };
            GestureRecognizers.Add(tap);
        }

        public bool Checked
        {
            get => (bool)GetValue(CheckedProperty);
            set => SetValue(CheckedProperty, value);
        }

        public Color CheckboxBackgroundColor
        {
            get => (Color)GetValue(CheckboxBackgroundColorProperty);
            set => SetValue(CheckboxBackgroundColorProperty, value);
        }

        public Color TickColor
        {
            get => (Color)GetValue(TickColorProperty);
            set => SetValue(TickColorProperty, value);
        }

        void OnCheckedChanged(bool value)
        {
            box.Text = value ? "☑" : "☐";
        }
    }
}
