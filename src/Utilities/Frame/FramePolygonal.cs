namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A polygonal panorama frame.
    /// </summary>
    public class FramePolygonal : FrameBase
    {
        /// <summary>
        /// Constructor for FramePolygonal class.
        /// </summary>
        /// <param name="verticalMinAngle">Lowest vertical angle of the frame.</param>
        /// <param name="verticalMaxAngle">Highest vertical angle of the frame.</param>
        public FramePolygonal(double verticalMinAngle, double verticalMaxAngle)
            : base(verticalMinAngle, verticalMaxAngle)
        {
        }
    }
}
