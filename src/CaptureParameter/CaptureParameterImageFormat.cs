/*
 * Holds the image format chosen for capture, the set of format types on offer and a quality used
 * for JPEG. The constructor builds the initial format from the first supported type, so the list
 * must be non-empty (First throws otherwise) and its first entry must be a type CreateImageFormat
 * knows. CreateImageFormat maps a type to a format object without consulting the supported list;
 * IsSupported is the separate membership check. The ImageFormat setter accepts any value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// A capture parameter image format object.
    /// </summary>
    public class CaptureParameterImageFormat: ICaptureParameterImageFormat
    {
        /// <summary>
        /// Quality handed to every JPEG format this object creates; it cannot change after
        /// construction.
        /// </summary>
        private readonly double m_quality;
        /// <summary>
        /// Kept as the enumerable passed in; First and Contains enumerate it again on each call.
        /// </summary>
        private readonly IEnumerable<ImageFormatType> m_supportedFormatTypes;
        private IImageFormat m_imageFormat;

        /// <summary>
        /// Constructor for CaptureParameterImageFormat class.
        /// </summary>
        /// <param name="supportedFormats">An enumeration of all supported image formats.</param>
        /// <param name="defaultQuality">The default quality.</param>
        public CaptureParameterImageFormat(IEnumerable<ImageFormatType> supportedFormats, double defaultQuality)
        {
            m_supportedFormatTypes = supportedFormats;
            m_quality = defaultQuality;

            // With supported types Bmp then Jpeg, the initial format is a basic Bmp format, not
            // Jpeg.
            ImageFormat = CreateImageFormat(m_supportedFormatTypes.First());
        }

        /// <inheritdoc cref="ICaptureParameterImageFormat.ListSupportedImageFormatTypes"/>
        public IEnumerable<ImageFormatType> ListSupportedImageFormatTypes()
        {
            return m_supportedFormatTypes;
        }

        /// <inheritdoc cref="ICaptureParameterImageFormat.IsSupported"/>
        public bool IsSupported(ImageFormatType imageFormatType)
        {
            return ListSupportedImageFormatTypes().Contains(imageFormatType);
        }

        /// <inheritdoc cref="ICaptureParameterImageFormat.CreateImageFormat"/>
        public IImageFormat CreateImageFormat(ImageFormatType type)
        {
            // Jpeg gets the stored quality; Bmp and Raw share one basic format class that carries
            // only its type. Any other type throws ArgumentException, even if it appears in the
            // supported list.
            switch (type)
            {
                case ImageFormatType.Jpeg:
                    return new ImageFormatJpeg(m_quality);
                case ImageFormatType.Bmp:
                case ImageFormatType.Raw:
                    return new ImageFormatBasic(type);
                default:
                    throw new ArgumentException("Unsupported Image format type.", "type");
            }
        }

        /// <inheritdoc cref="ICaptureParameterImageFormat.ImageFormat"/>
        public IImageFormat ImageFormat
        {
            get
            {
                return m_imageFormat;
            }
            set
            {
                // No IsSupported check here, so a format whose type is outside the supported list
                // can be set.
                m_imageFormat = value;
            }
        }

        /// <inheritdoc cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.ImageFormat; }
        }
    }
}
