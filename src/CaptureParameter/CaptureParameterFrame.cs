using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// A panoramic capture parameter frame object
    /// </summary>
    public class CaptureParameterFrame: ICaptureParameterFrame
    {
        /// <summary>
        /// This holds the caller's enumerable itself, so every CreateFrame call enumerates it again
        /// for the support check.
        /// </summary>
        private readonly IEnumerable<FrameType> m_supportedFrameTypes;
        private readonly double m_verticalMinAngle;
        private readonly double m_verticalMaxAngle;
        private IFrame m_frame;

        /// <summary>
        /// Constructor for CaptureParameterFrame class.
        /// </summary>
        /// <param name="supportedFrameTypes">Supported frame types.</param>
        /// <param name="min">Lowest possible angle.</param>
        /// <param name="max">Highest possible angle.</param>
        public CaptureParameterFrame(IEnumerable<FrameType> supportedFrameTypes, double min, double max)
        {
            m_supportedFrameTypes = supportedFrameTypes;
            // The vertical angle limits are fixed here and passed unchanged to every frame that
            // CreateFrame builds.
            m_verticalMinAngle = min;
            m_verticalMaxAngle = max;
        }

        /// <summary>
        /// List all supported frame types.
        /// </summary>
        /// <returns>List of all supported frame types.</returns>
        public IEnumerable<FrameType> ListAllFrameTypes()
        {
            return m_supportedFrameTypes;
        }

        /// <summary>
        /// Creates a frame fitting the given framType and the supported ones.
        /// </summary>
        /// <param name="frameType">The frame type.</param>
        /// <returns>A frame with the given type.</returns>
        public IFrame CreateFrame(FrameType frameType)
        {
            // The support check runs before the switch. A type missing from the supported list
            // throws ArgumentException even when a case below could build it.
            if (!ListAllFrameTypes().Contains(frameType))
            {
                throw new ArgumentException("Unsupported frame type.");
            }
            switch (frameType)
            {
                case FrameType.Rectangular:
                    return new FrameRectangular(m_verticalMinAngle, m_verticalMaxAngle);
                case FrameType.RectangularComplementary:
                    return new FrameRectangularComplementary(m_verticalMinAngle, m_verticalMaxAngle);
                case FrameType.Polygonal:
                    return new FramePolygonal(m_verticalMinAngle, m_verticalMaxAngle);
                case FrameType.Full:
                    return new FrameFull(m_verticalMinAngle, m_verticalMaxAngle);
                case FrameType.Ring:
                    return new FrameRing(m_verticalMinAngle, m_verticalMaxAngle);
                case FrameType.Dome:
                    return new FrameDome(m_verticalMinAngle, m_verticalMaxAngle);
                case FrameType.Planar:
                    return new FramePlanar(m_verticalMinAngle, m_verticalMaxAngle);
                case FrameType.Area:
                    return new FrameArea(m_verticalMinAngle, m_verticalMaxAngle);

                // Only a listed type with no case here reaches this branch, because unlisted types
                // already threw above.
                default:
                    throw new ArgumentOutOfRangeException("frameType", frameType, null);
            }
        }

        /// <inheritdoc cref="ICaptureParameterFrame.Frame"/>
        public IFrame Frame
        {
            get
            {
                return m_frame;
            }
            set
            {
                // CreateFrame never touches this property. It holds whatever was last assigned and
                // is null until then.
                m_frame = value;
            }
        }

        /// <inheritdoc cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.Frame; }
        }
    }
}
