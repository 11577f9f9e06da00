/*
 * Describes the camera's pose relative to the telescope as three position values and three
 * rotation values, tagged CameraRelativeToTelescope. The constructor sets all six at once, and
 * nothing else in the class changes them, so each instance is a fixed snapshot of one pose.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicCameraRelativeToTelescope : IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        /// <summary>
        /// The arguments are position X, Y, Z, then rotation X, Y, Z. All six are doubles, so
        /// swapped arguments still compile and are stored without any check.
        /// </summary>
        public ImagePropertyExtrinsicCameraRelativeToTelescope(double cameraPositionX, double cameraPositionY,
            double cameraPositionZ, double cameraRotationX, double cameraRotationY, double cameraRotationZ)
        {
            CameraPositionX = cameraPositionX;
            CameraPositionY = cameraPositionY;
            CameraPositionZ = cameraPositionZ;
            // The rotations are kept as three separate values; no combined rotation is built here,
            // so the order in which they apply is left to whoever reads them.
            CameraRotationX = cameraRotationX;
            CameraRotationY = cameraRotationY;
            CameraRotationZ = cameraRotationZ;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.CameraRelativeToTelescope; }
        }

        public double CameraPositionX { get; private set; }

        public double CameraPositionY { get; private set; }

        public double CameraPositionZ { get; private set; }

        public double CameraRotationX { get; private set; }

        public double CameraRotationY { get; private set; }

        public double CameraRotationZ { get; private set; }
    }
}
