/*
 * Describes the telescope's pose relative to the instrument as three position values and three
 * rotation values, tagged TelescopeRelativeToInstrument. The constructor sets all six together,
 * and nothing else in the class changes them.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        /// <summary>
        /// The argument order is position X, Y, Z, then rotation X, Y, Z. All are doubles, so
        /// swapped arguments still compile.
        /// </summary>
        public ImagePropertyExtrinsicTelescopeRelativeToInstrument(double positionX, double positionY, double positionZ,
            double rotationX, double rotationY, double rotationZ)
        {
            PositionX = positionX;
            PositionY = positionY;
            PositionZ = positionZ;
            // The properties carry no Edm or Camera prefix; only the ImagingPropertyType tag tells
            // this pose apart from the other extrinsic ones.
            RotationX = rotationX;
            RotationY = rotationY;
            RotationZ = rotationZ;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.TelescopeRelativeToInstrument; }
        }

        public double PositionX { get; private set; }

        public double PositionY { get; private set; }

        public double PositionZ { get; private set; }

        public double RotationX { get; private set; }

        public double RotationY { get; private set; }

        public double RotationZ { get; private set; }
    }
}
