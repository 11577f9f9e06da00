using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// A capture parameter dynamic range object.
    /// </summary>
    public class CaptureParameterDynamicRange: ICaptureParameterDynamicRange
    {
        private DynamicRange m_dynamicRange;

        /// <summary>
        /// Constructor for CaptureParameterDynamicRange class.
        /// </summary>
        /// <param name="range">The dynamic range.</param>
        public CaptureParameterDynamicRange(DynamicRange range)
        {
            // The value is stored as given in both the constructor and the setter. There is no
            // list of supported ranges to check it against.
            DynamicRange = range;
        }

        /// <inheritdoc cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.DynamicRange; }
        }

        /// <inheritdoc cref="ICaptureParameterDynamicRange.DynamicRange"/>
        public DynamicRange DynamicRange
        {
            get
            {
                return m_dynamicRange;
            }
            set
            {
                m_dynamicRange = value;
            }
        }
    }
}
