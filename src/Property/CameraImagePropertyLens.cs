/*
 * Pairs a lens model string with a lens id string as one imaging property tagged Lens, both set
 * once by the constructor.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyLens : ICameraImagePropertyLens
    {
        /// <summary>
        /// The model comes first in the parameter list but is assigned second; callers must still
        /// pass the model, then the id.
        /// </summary>
        public CameraImagePropertyLens(string lensModel, string lensId)
        {
            LensId = lensId;
            LensModel = lensModel;
        }

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Lens; }
        }

        public string LensModel { get; private set; }

        public string LensId { get; private set; }
    }
}
