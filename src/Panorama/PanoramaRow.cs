using System;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Panorama;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Panorama
{
	/// <summary>
	/// Represents a row within a project in the Spatial Surveyor application.
	/// </summary>
	public class PanoramaRow : IPanoramaRow
	{
		// --- Private 

		/// <summary>
		/// The current panorama heading in degrees.
		/// </summary>
		private uint _heading;



		/// <summary>
		/// The capture delay, in milliseconds.
		/// </summary>
		private uint _captureDelayMs;

		/// <summary>
		/// Indicates whether an additional image should be captured at the start of the row.
		/// </summary>
		private bool _captureFirstImage;

		/// <summary>
		/// Indicates whether an additional image should be captured at the end of the row.
		/// </summary>
		private bool _captureLastImage;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:DriverCommon.Interfaces.Vision.Panorama.PanoramaRow"/> class.
		/// </summary>
		/// <param name="rowHeading">The heading for this panorama row.</param>
		/// <param name="captureDelayMs">Capture delay, in milliseconds.</param>
		/// <param name="captureFirstImage">Indicates whether an additional image should be captured at the start of the row.</param>
		/// <param name="captureLastImage">Indicates whether an additional image should be captured at the end of the row.</param>
		public PanoramaRow(uint rowHeading, uint captureDelayMs, bool captureFirstImage, bool captureLastImage)
		{
			// Heading goes through its setter, so an out-of-range heading throws before any other
			// field is set.
			Heading = rowHeading;
			CaptureDelayMilliseconds = captureDelayMs;
			CaptureFirstImage = captureFirstImage;
			CaptureLastImage = captureLastImage;
		}

		/// <summary>
		/// The heading of the current panorama row.
		/// </summary>
		public uint Heading
		{
			get { return _heading; }

			// The heading is fixed after construction, while the delay and both image flags remain
			// settable.
			private set 
			{
				// Valid headings are 0 through 359. A value of 360 throws rather than wrapping to
				// 0, and the uint type rules out negative values.
				if (value >= 360)
				{
					throw new ArgumentOutOfRangeException("value", "Panorama row heading should be less than 360 degrees.");
				}

				_heading = value;
			}
		}

		/// <summary>
		/// The delay between two image captures on the same row.
		/// </summary>
		/// <value>The capture delay milliseconds.</value>
		public uint CaptureDelayMilliseconds 
		{ 
			get { return _captureDelayMs; }
			// Any value is accepted, including 0; no range check applies here.
			set
			{
				_captureDelayMs = value;
			}
		}

		/// <summary>
		/// Indicates whether an additional image should be captured at the start of the row.
		/// </summary>
		public bool CaptureFirstImage
		{
			get { return _captureFirstImage; }
			set
			{
				_captureFirstImage = value;
			}
		}

		/// <summary>
		/// Indicates whether an additional image should be captured at the end of the row.
		/// </summary>
		public bool CaptureLastImage
		{ 
			get { return _captureLastImage; }
			set
			{
				_captureLastImage = value;
			}
		}
	}
}
