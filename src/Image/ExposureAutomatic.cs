using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// This class represents the Automatic exposure mode.
    /// </summary>
    public class ExposureAutomatic:IExposureAutomatic
    {

        /// <summary>
        /// The type of this instance.
        /// </summary>
        /// <returns>The ExposureType of this instance.</returns>
        public ExposureType ExposureType
        {
            // Automatic mode carries no settings; the exposure type alone identifies it.
            get { return ExposureType.Automatic; }
        }
    }
}
