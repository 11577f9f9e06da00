using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Panorama;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Panorama
{
	/// <summary>
	/// A set of <see cref="IPanoramaRow"/> values, representing a panorama image capture plan with a Pitch component.
	/// </summary>
	public class PanoramaRowCaptureParameterPitch : CaptureParameterUint, IPanoramaRow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Brimeto.Ssi.DriverCommon.Interfaces.Vision.Panorama.PanoramaRowCaptureParameterPitch"/> class.
		/// </summary>
		/// <param name="value">Value.</param>
		/// <param name="rowPitch">Row pitch.</param>
		/// <param name="captureDelayMs">Capture delay milliseconds.</param>
		/// <param name="captureFirstImage">Capture first image.</param>
		/// <param name="captureLastImage">Capture last image.</param>
		public PanoramaRowCaptureParameterPitch(uint value, uint rowPitch, uint captureDelayMs, bool captureFirstImage, bool captureLastImage)
			: base(value)
		{
			// The pitch is stored as the base CaptureParameterUint Value, so Pitch and Value
			// always read the same number. Heading is left at its default of 0. Unlike
			// PanoramaRow, none of these values goes through a 0..359 check.
			CaptureDelayMilliseconds = captureDelayMs;
			CaptureFirstImage = captureFirstImage;
			CaptureLastImage = captureLastImage;
		}

		/// <summary>
		/// The pitch of the panorama row, in degrees.
		/// </summary>
		public uint Pitch { get { return Value; } set { Value = value; } }

		/// <summary>
		/// Not used for this type, since the heading will be determined at a later stage by the up vector, which will initially be obtained from the reference vector.
		/// </summary>
		public uint Heading { get; private set; }

		/// <summary>
		/// The delay between two image captures on the same row.
		/// </summary>
		/// <value>The capture delay milliseconds.</value>
		public uint CaptureDelayMilliseconds { get; set; }

		/// <summary>
		/// Indicates whether an additional image should be captured at the start of the row.
		/// </summary>
		public bool CaptureFirstImage { get; set; }

		/// <summary>
		/// Indicates whether an additional image should be captured at the end of the row.
		/// </summary>
		public bool CaptureLastImage { get; set; }
	}
}
