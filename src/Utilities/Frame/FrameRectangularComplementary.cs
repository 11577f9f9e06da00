namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A panorama frame covering all but a rectangle.
    /// </summary>
    public class FrameRectangularComplementary : FrameBase
    {
        /// <summary>
        /// Constructor for FrameRectangularComplementary class.
        /// </summary>
        /// <param name="verticalMinAngle">Lowest vertical angle of the frame.</param>
        /// <param name="verticalMaxAngle">Highest vertical angle of the frame.</param>
        public FrameRectangularComplementary(double verticalMinAngle, double verticalMaxAngle)
            : base(verticalMinAngle, verticalMaxAngle)
        {
        }
    }
}
