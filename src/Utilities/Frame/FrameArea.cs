namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A panorama frame covering an area.
    /// </summary>
    public class FrameArea : FrameBase
    {
        /// <summary>
        /// Constructor for FrameArea class.
        /// </summary>
        /// <param name="verticalMinAngle">Lowest vertical angle of the frame.</param>
        /// <param name="verticalMaxAngle">Highest vertical angle of the frame.</param>
        public FrameArea(double verticalMinAngle, double verticalMaxAngle)
            : base(verticalMinAngle, verticalMaxAngle)
        {
        }
    }
}
