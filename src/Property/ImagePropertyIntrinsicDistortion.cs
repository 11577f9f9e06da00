/*
 * Holds one set of lens distortion values, reported under the fixed Distortion tag. The
 * constructor copies its eight arguments into properties with private setters and does no
 * checking. Outside code cannot change them afterwards, so each property keeps exactly what the
 * caller passed.
 */
using Brimeto.Contracts.SpatialImaging;


namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsicDistortion : Brimeto.Ssi.Interfaces.Vision.Property.IImagePropertyIntrinsicDistortion
    {
        /// <summary>
        /// Arguments run lens, magnification, the four symmetric terms, then the row and column
        /// asymmetric terms. The body assigns them in reverse, but each goes to its matching
        /// property, so that order has no effect.
        /// </summary>
        public ImagePropertyIntrinsicDistortion(Brimeto.Contracts.SpatialImaging.LensType lens,
            double angularMagnification,
            double symmetric2,
            double symmetric4,
            double symmetric6,
            double symmetric8,
            double asymmetricRow,
            double asymmetricCol)
        {
            AsymmetricCol = asymmetricCol;
            AsymmetricRow = asymmetricRow;
            Symmetric8 = symmetric8;
            Symmetric6 = symmetric6;
            Symmetric4 = symmetric4;
            Symmetric2 = symmetric2;
            AngularMagnification = angularMagnification;
            Lens = lens;
        }

        public Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType ImagingPropertyType
        {
            get { return Brimeto.Ssi.Interfaces.Vision.Property.ImagingPropertyType.Distortion; }
        }

        public LensType Lens { get; private set; }

        public double AngularMagnification { get; private set; }

        public double Symmetric2 { get; private set; }

        public double Symmetric4 { get; private set; }

        public double Symmetric6 { get; private set; }

        public double Symmetric8 { get; private set; }

        public double AsymmetricRow { get; private set; }

        public double AsymmetricCol { get; private set; }
    }
}
