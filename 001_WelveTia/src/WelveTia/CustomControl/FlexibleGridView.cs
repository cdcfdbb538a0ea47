using System.Collections;
using Xamarin.Forms;

namespace WelveTia.CustomControl
{
    /// <summary>
    /// Lays out one ItemTemplate view per item of ItemsSource in rows of NumColumnsPortrait
    /// columns, or NumColumnsLandscape when the view is wider than it is high.
    /// </summary>
    public class FlexibleGridView : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(FlexibleGridView), null, propertyChanged: (b, o, n) => ((FlexibleGridView)b).Fill());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(FlexibleGridView), null, propertyChanged: (b, o, n) => ((FlexibleGridView)b).Fill());
        public static readonly BindableProperty NumColumnsPortraitProperty = BindableProperty.Create(nameof(NumColumnsPortrait), typeof(int), typeof(FlexibleGridView), 1, propertyChanged: (b, o, n) => ((FlexibleGridView)b).Fill());
        public static readonly BindableProperty NumColumnsLandscapeProperty = BindableProperty.Create(nameof(NumColumnsLandscape), typeof(int), typeof(FlexibleGridView), 1, propertyChanged: (b, o, n) => ((FlexibleGridView)b).Fill());

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public int NumColumnsPortrait { get => (int)GetValue(NumColumnsPortraitProperty); set => SetValue(NumColumnsPortraitProperty, value); }
        public int NumColumnsLandscape { get => (int)GetValue(NumColumnsLandscapeProperty); set => SetValue(NumColumnsLandscapeProperty, value); }

        bool landscape;

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (landscape != width > height)
            {
                landscape = width > height;
                Fill();
            }
        }

        void Fill()
        {
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null)
                return;
            int columns = System.Math.Max(1, landscape ? NumColumnsLandscape : NumColumnsPortrait);
            int i = 0;
            foreach (var item in ItemsSource)
            {
                var view = (View)ItemTemplate.CreateContent();
                view.BindingContext = item;
                Children.Add(view, i % columns, i / columns);
                i++;
            }
        }
    }
}
