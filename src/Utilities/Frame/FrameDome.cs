namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A panorama frame covering a dome.
    /// </summary>
    public class FrameDome : FrameBase
    {
        /// <summary>
        /// Constructor for FrameDome class.
        /// </summary>
        /// <param name="verticalMinAngle">Lowest vertical angle of the frame.</param>
        /// <param name="verticalMaxAngle">Highest vertical angle of the frame.</param>
        public FrameDome(double verticalMinAngle, double verticalMaxAngle)
            : base(verticalMinAngle, verticalMaxAngle)
        {
        }
    }
}
