namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A planar panorama frame.
    /// </summary>
    public class FramePlanar : FrameBase
    {
        /// <summary>
        /// Constructor for FramePlanar class.
        /// </summary>
        /// <param name="verticalMinAngle">Lowest vertical angle of the frame.</param>
        /// <param name="verticalMaxAngle">Highest vertical angle of the frame.</param>
        public FramePlanar(double verticalMinAngle, double verticalMaxAngle)
            : base(verticalMinAngle, verticalMaxAngle)
        {
        }
    }
}
