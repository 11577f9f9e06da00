namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// A capture parameter that holds an unsigned integer value.
    /// </summary>
    public class CaptureParameterUint
    {
        /// <summary>
        /// The value is stored without a range check, so anything from 0 to uint.MaxValue is
        /// accepted.
        /// </summary>
        private uint m_value;

        /// <summary>
        /// Constructor for CaptureParameterUint class.
        /// </summary>
        /// <param name="value">The value.</param>
        public CaptureParameterUint(uint value)
        {
            Value = value;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public uint Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }
    }
}
