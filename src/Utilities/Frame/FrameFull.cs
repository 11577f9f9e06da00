namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A panorama frame covering the full sphere.
    /// </summary>
    public class FrameFull : FrameBase
    {
        /// <summary>
        /// Constructor for FrameFull class.
        /// </summary>
        /// <param name="verticalMinAngle">Lowest vertical angle of the frame.</param>
        /// <param name="verticalMaxAngle">Highest vertical angle of the frame.</param>
        public FrameFull(double verticalMinAngle, double verticalMaxAngle)
            : base(verticalMinAngle, verticalMaxAngle)
        {
        }
    }
}
