/*
 * Holds the reference window used for brightness: a center given as column and row plus a window
 * size, each a normalized fraction in the closed range 0 to 1. All three setters apply the same
 * range check, and the constructor goes through those setters, so an out-of-range argument makes
 * construction throw ArgumentOutOfRangeException.
 */
using System;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    /// <summary>
    /// A capture parameter brightness reference window object.
    /// </summary>
    public class CaptureParameterBrightnessReferenceWindow : ICaptureParameterBrightnessReferenceWindow
    {
        /// <summary>
        /// Backing fields, each kept within 0 to 1 by its property setter.
        /// </summary>
        private double m_normalizedCenterColumn;
        private double m_normalizedCenterRow;
        private double m_normalizedWindowSize;

        /// <summary>
        /// Constructor for CaptureParameterBrightnessReferenceWindow class.
        /// </summary>
        /// <param name="normCol">The normalized reference window center column.</param>
        /// <param name="normRow">The normalized reference window center row.</param>
        /// <param name="normSize">The normalized reference window size.</param>
        public CaptureParameterBrightnessReferenceWindow(double normCol, double normRow, double normSize)
        {
            // Assigned through the public setters in the order column, row, size; the first
            // out-of-range value throws before the later ones are checked.
            NormalizedCenterColumn = normCol;
            NormalizedCenterRow = normRow;
            NormalizedWindowSize = normSize;
        }

        /// <inheritdoc cref="ICaptureParameter.Type"/>
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.BrightnessReferenceWindow; }
        }

        /// <inheritdoc cref="ICaptureParameterBrightnessReferenceWindow.NormalizedCenterColumn"/>
        public double NormalizedCenterColumn
        {
            get
            {
                return m_normalizedCenterColumn;
            }
            set
            {
                // The bounds are float literals compared against a double; 0 and 1 convert
                // exactly, so the range is inclusive: 0.0 and 1.0 pass, 1.0001 and -0.0001 throw.
                if (value < 0.0f || value > 1.0f)
                {
                    throw new ArgumentOutOfRangeException("value","Value must be between 0 and 1.");
                }
                m_normalizedCenterColumn = value;
            }
        }

        /// <inheritdoc cref="ICaptureParameterBrightnessReferenceWindow.NormalizedCenterRow"/>
        public double NormalizedCenterRow
        {
            get
            {
                return m_normalizedCenterRow;
            }
            set
            {
                // Same inclusive 0 to 1 check as the column, applied to the row.
                if (value < 0.0f || value > 1.0f)
                {
                    throw new ArgumentOutOfRangeException("value", "Value must be between 0 and 1.");
                }
                m_normalizedCenterRow = value;
            }
        }

        /// <inheritdoc cref="ICaptureParameterBrightnessReferenceWindow.NormalizedWindowSize"/>
        public double NormalizedWindowSize
        {
            get
            {
                return m_normalizedWindowSize;
            }
            set
            {
                // Same inclusive 0 to 1 check as the center coordinates.
                if (value < 0.0f || value > 1.0f)
                {
                    throw new ArgumentOutOfRangeException("value", "Value must be between 0 and 1.");
                }
                // Size is checked on its own; nothing here relates it to the center, so a center
                // column of 0.9 with a size of 0.5 is stored as given.
                m_normalizedWindowSize = value;
            }
        }
    }
}
