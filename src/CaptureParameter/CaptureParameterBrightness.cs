/*
 * Holds a brightness setting for image capture together with the inclusive range it may take. The
 * range is fixed at construction through private setters, and each later write to Brightness is
 * checked against it, throwing ArgumentOutOfRangeException when the value falls outside.
 */
using System;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// A capture parameter brightness object.
    /// </summary>
    public class CaptureParameterBrightness: ICaptureParameterBrightness
    {
        private int m_brightness;
        private int m_minBrightness;
        private int m_maxBrightness;

        /// <summary>
        /// Constructor for CaptureParameterBrightness class.
        /// </summary>
        /// <param name="minBrightness">Lowest possible brightness setting.</param>
        /// <param name="maxBrightness">Highest possible brightness setting.</param>
        /// <param name="defaultBrightness">Default brightness setting.</param>
        public CaptureParameterBrightness(int minBrightness, int maxBrightness, int defaultBrightness)
        {
            MinBrightness = minBrightness;
            MaxBrightness = maxBrightness;
            // The default goes straight into the field, so it is not range-checked the way later
            // writes through Brightness are.
            m_brightness = defaultBrightness;
        }

        /// <inheritdoc cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.Brightness; }
        }

        /// <inheritdoc cref="ICaptureParameterBrightness.MinBrightness"/>
        public int MinBrightness
        {
            get { return m_minBrightness; }
            private set 
            {
                m_minBrightness = value;
            }
        }

        /// <inheritdoc cref="ICaptureParameterBrightness.MaxBrightness"/>
        public int MaxBrightness 
        {
            get
            {
                return m_maxBrightness;
            }
            private set
            {
                m_maxBrightness = value;
            }
        }

        /// <inheritdoc cref="ICaptureParameterBrightness.Brightness"/>
        public int Brightness
        {
            get
            {
                return m_brightness;
            }
            set
            {
                // Bounds are inclusive: with min 0 and max 100, both 0 and 100 pass, while -1 and
                // 101 throw. The lower bound is tested first, so its message is the one reported
                // when both tests would fail.
                if (value < MinBrightness)
                {
                    throw new ArgumentOutOfRangeException("value", "Brightness must not be smaller than min brightness.");
                }
                if (value > MaxBrightness)
                {
                    throw new ArgumentOutOfRangeException("value", "Brightness must not be greater than max brightness.");
                }
                // The value is stored only after both checks pass, so a rejected write leaves the
                // previous brightness in place.
                m_brightness = value;
            }
        }
    }
}
