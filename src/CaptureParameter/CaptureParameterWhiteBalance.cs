/*
 * Holds the current white balance type together with the types the camera supports, and reports
 * itself as the WhiteBalance capture parameter. IsSupported checks membership through
 * ListSupportedWhiteBalanceTypes, which returns the stored sequence.
 */
using System.Collections.Generic;
using System.Linq;

using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterWhiteBalance : ICaptureParameterWhiteBalance
    {
        private readonly IEnumerable<WhiteBalanceType> _supportedTypes;
        private WhiteBalanceType _whiteBalanceType;

        public CaptureParameterWhiteBalance(IEnumerable<WhiteBalanceType> supportedTypes, WhiteBalanceType defaultWhiteBalance)
        {
            // The sequence is kept by reference, not copied, so later changes to the caller's
            // collection show up in the supported list.
            _supportedTypes = supportedTypes;
            WhiteBalanceType = defaultWhiteBalance;
        }

        public CaptureParameterType Type => CaptureParameterType.WhiteBalance;

        public IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes()
        {
            return _supportedTypes;
        }

        public bool IsSupported(WhiteBalanceType whiteBalanceType)
        {
            // Each call enumerates the stored sequence again, so a lazily evaluated sequence is
            // re-run every time it is checked.
            return ListSupportedWhiteBalanceTypes().Contains(whiteBalanceType);
        }

        public WhiteBalanceType WhiteBalanceType
        {
            get { return _whiteBalanceType; }

            set { _whiteBalanceType = value; }
        }
    }
}
