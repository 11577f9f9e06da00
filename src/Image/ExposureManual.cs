using System;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// This class represents the ManualExposure object type. It holds the information of how long the exposure of the images taken with the Array should be. 
    /// </summary>
    public class ExposureManual:IExposureManual
    {
        double _exposure;
        double _maxExp;

        double _minExp;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image.ExposureManual"/> class.
        /// </summary>
        /// <param name="defaultMilliSeconds">Default milli seconds.</param>
        /// <param name="minExposureMilliseconds">Minimum exposure milliseconds.</param>
        /// <param name="maxExposureMilliseconds">Max exposure milliseconds.</param>
        public ExposureManual(double defaultMilliSeconds, double minExposureMilliseconds, double maxExposureMilliseconds)
        {
            // The default is written to the field directly and bypasses the Milliseconds setter,
            // so it is stored without the range check.
            MaxExposureMilliseconds = maxExposureMilliseconds;
            MinExposureMilliseconds = minExposureMilliseconds;
            _exposure = defaultMilliSeconds;
        }

        /// <summary>
        /// The type of this instance.
        /// </summary>
        /// <returns>The ExposureType of this instance.</returns>
        public ExposureType ExposureType
        {
            get { return ExposureType.Manual; }
        }


        /// <summary>
        /// The min exposure milliseconds.
        /// </summary>
        public double MinExposureMilliseconds
        {
            get { return _minExp; }
            // The bounds are fixed after construction; only Milliseconds can change.
            private set
            {
                _minExp = value;
            }
        }

        /// <summary>
        /// The max exposure milliseconds.
        /// </summary>
        public double MaxExposureMilliseconds
        {
            get
            {
                return _maxExp;
            }
            private set
            {
                _maxExp = value;
            }
        }

        /// <summary>
        /// The actual exposure in milli seconds.
        /// </summary>
        public double Milliseconds
        {
            get { return _exposure; }
            set
            {
                // The range is inclusive. With min 1 and max 100, both 1 and 100 are accepted,
                // while 0.5 and 100.5 throw ArgumentOutOfRangeException and leave the previous
                // exposure in place.
                if (value < MinExposureMilliseconds)
                {
                    throw new ArgumentOutOfRangeException("value", "Milliseconds must not be smaller than min exposure milliseconds.");
                }
                if (value > MaxExposureMilliseconds)
                {
                    throw new ArgumentOutOfRangeException("value","Milliseconds must not be bigger than max exposure milli seconds.");
                }
                _exposure = value;
            }
        }
    }
}
