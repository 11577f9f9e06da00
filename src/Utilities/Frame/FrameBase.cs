using Brimeto.Ssi.Interfaces.Utilities.Frame;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Base class of the panorama frames, holding the vertical angle limits they cover.
    /// </summary>
    public abstract class FrameBase : IFrame
    {
        /// <summary>
        /// Fixed at construction. The derived frame types add no state, so the concrete type alone
        /// records the frame shape.
        /// </summary>
        private readonly double m_verticalMinAngle;
        private readonly double m_verticalMaxAngle;

        /// <summary>
        /// Constructor for FrameBase class.
        /// </summary>
        /// <param name="verticalMinAngle">Lowest vertical angle of the frame.</param>
        /// <param name="verticalMaxAngle">Highest vertical angle of the frame.</param>
        protected FrameBase(double verticalMinAngle, double verticalMaxAngle)
        {
            // Stored as given; the constructor neither orders nor range-checks the two angles.
            m_verticalMinAngle = verticalMinAngle;
            m_verticalMaxAngle = verticalMaxAngle;
        }

        /// <summary>
        /// Gets the lowest vertical angle of the frame.
        /// </summary>
        public double VerticalMinAngle
        {
            get { return m_verticalMinAngle; }
        }

        /// <summary>
        /// Gets the highest vertical angle of the frame.
        /// </summary>
        public double VerticalMaxAngle
        {
            get { return m_verticalMaxAngle; }
        }
    }
}
