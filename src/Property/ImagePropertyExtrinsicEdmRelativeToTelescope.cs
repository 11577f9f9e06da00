/*
 * Describes the Edm pose relative to the telescope as three position values and three rotation
 * values, tagged EdmRelativeToTelescope. All six are set together by the constructor and not
 * changed afterwards, so an instance holds one fixed pose.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicEdmRelativeToTelescope : IImagePropertyExtrinsicEdmRelativeToTelescope
    {
        /// <summary>
        /// The arguments are position X, Y, Z, then rotation X, Y, Z. They share the double type,
        /// so a wrong argument order compiles and is stored unnoticed.
        /// </summary>
        public ImagePropertyExtrinsicEdmRelativeToTelescope(double edmPositionX, double edmPositionY, double edmPositionZ,
            double edmRotationX, double edmRotationY, double edmRotationZ)
        {
            EdmPositionX = edmPositionX;
            EdmPositionY = edmPositionY;
            EdmPositionZ = edmPositionZ;
            // The rotation values are stored separately and never combined here, so readers decide
            // how to compose them.
            EdmRotationX = edmRotationX;
            EdmRotationY = edmRotationY;
            EdmRotationZ = edmRotationZ;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.EdmRelativeToTelescope; }
        }

        public double EdmPositionX { get; private set; }

        public double EdmPositionY { get; private set; }

        public double EdmPositionZ { get; private set; }

        public double EdmRotationX { get; private set; }

        public double EdmRotationY { get; private set; }

        public double EdmRotationZ { get; private set; }
    }
}
