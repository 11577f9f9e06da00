/*
 * Holds a sharpness modifier bounded by a maximum given at construction and reports itself as the
 * Sharpness capture parameter. The maximum has a private setter, so it stays fixed once the
 * constructor has run.
 */
using System;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterSharpness : ICaptureParameterSharpness
    {
        private int _sharpnessModifier;
        private int _maxSharpnessValue;

        public CaptureParameterSharpness(int maxSharpness, int defaultSharpnessModifier)
        {
            MaxSharpnessValue = maxSharpness;
            _sharpnessModifier = defaultSharpnessModifier;
        }

        public int MaxSharpnessValue
        {
            get { return _maxSharpnessValue; }
            private set { _maxSharpnessValue = value; }
        }

        public int SharpnessModifier
        {
            get { return _sharpnessModifier; }

            set
            {
                // Assignments through SharpnessModifier must fall in 0 to MaxSharpnessValue
                // inclusive; with a maximum of 10, 10 is accepted, while 11 or -1 throws
                // ArgumentOutOfRangeException and the old value stays.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "Sharpness must not be smaller than 0.");
                }

                if (value > MaxSharpnessValue)
                {
                    throw new ArgumentOutOfRangeException("value", "Sharpness must not be greater than max contrast.");
                }

                _sharpnessModifier = value;
            }
        }

        public CaptureParameterType Type => CaptureParameterType.Sharpness;
    }
}
