/*
 * Holds intrinsic image geometry, tagged Intrinsic: width and height as ints, plus principal
 * distance and principal point column and row as doubles. The constructor sets all five once, and
 * they stay fixed for the instance's lifetime.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsic : IImagePropertyIntrinsic
    {
        /// <summary>
        /// The argument order is width, height, distance, column, then row. The doubles are not
        /// checked against width or height, so a principal point outside the image, such as column
        /// 700 with width 640, is stored as given.
        /// </summary>
        public ImagePropertyIntrinsic(int widthInPixel, int heightInPixel, double principalDistanceInPixel,
            double principalPointColumnInPixel, double principalPointRowInPixel)
        {
            WidthInPixel = widthInPixel;
            HeightInPixel = heightInPixel;
            PrincipalDistanceInPixel = principalDistanceInPixel;
            PrincipalPointColumnInPixel = principalPointColumnInPixel;
            PrincipalPointRowInPixel = principalPointRowInPixel;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Intrinsic; }
        }

        public int WidthInPixel { get; private set; }

        public int HeightInPixel { get; private set; }

        public double PrincipalDistanceInPixel { get; private set; }

        public double PrincipalPointColumnInPixel { get; private set; }

        public double PrincipalPointRowInPixel { get; private set; }
    }
}
