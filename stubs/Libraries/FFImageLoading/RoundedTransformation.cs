// Stands in for FFImageLoading.Transformations.RoundedTransformation (corner radius and border of an image);
// it keeps its settings and its cache key, since there is no bitmap to transform here.
using System.Globalization;
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class RoundedTransformation : ITransformation
    {
        public RoundedTransformation(double radius, string borderHexColor, double borderSize)
        {
            Radius = radius;
            BorderHexColor = borderHexColor;
            BorderSize = borderSize;
        }

        public double Radius { get; set; }
        public string BorderHexColor { get; set; }
        public double BorderSize { get; set; }

        public string Key => string.Format(CultureInfo.InvariantCulture, "RoundedTransformation,radius={0},borderSize={1},borderHexColor={2}",
            Radius, BorderSize, BorderHexColor);
    }
}
