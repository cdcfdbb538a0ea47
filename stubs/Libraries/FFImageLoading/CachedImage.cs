// Stands in for FFImageLoading.Forms.CachedImage (an Image with caching settings: CacheDuration, CacheKey,
// RetryCount, LoadingPlaceholder, Transformations), and maps the XAML namespace that names the assembly
// FFImageLoading.Forms onto this assembly. The image itself is shown as a Xamarin.Forms Image.
using System;
using System.Collections.Generic;
using FFImageLoading.Work;
using Xamarin.Forms;

[assembly: XmlnsDefinition("clr-namespace:FFImageLoading.Forms;assembly=FFImageLoading.Forms", "FFImageLoading.Forms")]

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty CacheKeyProperty =
            BindableProperty.Create(nameof(CacheKey), typeof(string), typeof(CachedImage), null);

        public static readonly BindableProperty LoadingPlaceholderProperty =
            BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage), null);

        public TimeSpan? CacheDuration { get; set; }

        public int RetryCount { get; set; } = 3;

        public string CacheKey
        {
            get => (string)GetValue(CacheKeyProperty);
            set => SetValue(CacheKeyProperty, value);
        }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource LoadingPlaceholder
        {
            get => (ImageSource)GetValue(LoadingPlaceholderProperty);
            set => SetValue(LoadingPlaceholderProperty, value);
        }

        public List<ITransformation> Transformations { get; set; } = new List<ITransformation>();
    }
}

namespace FFImageLoading.Work
{
    public interface ITransformation
    {
        string Key { get; }
    }
}
