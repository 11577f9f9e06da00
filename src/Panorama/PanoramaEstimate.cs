using System;
using Brimeto.Ssi.Interfaces.Utilities.Time;
using Brimeto.Ssi.Interfaces.Vision.Panorama;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Panorama
{
	/// <summary>
	/// This class is used for converting a panorama estimate directly to a percentage number.
	/// </summary>
	public class PanoramaEstimate : IPanoramaEstimate
	{
		int _imagesCompleted;
		int _imagesTotal;
		ITimeEstimate _timeEstimate;
		/// <summary>
		/// Initializes a new instance of the <see cref="PanoramaEstimate"/> class.
		/// </summary>
		/// <param name="completed">Completed.</param>
		/// <param name="total">Total.</param>
		/// <param name="timeEstimate">Time estimate.</param>
		public PanoramaEstimate (int completed, int total, ITimeEstimate timeEstimate)
		{
			// The counts are stored as given. Progress can go above 100 when completed exceeds
			// total.
			ImagesCompleted = completed;
			ImagesTotal = total;
			TimeEstimate = timeEstimate;
		}

		/// <summary>
		/// The number of images completed in the panorama.
		/// </summary>
		public int ImagesCompleted
		{
			get { return _imagesCompleted; }
			private set { _imagesCompleted = value; }
		}

		/// <summary>
		/// The total number of images in the panorama.
		/// </summary>
		public int ImagesTotal
		{
			get { return _imagesTotal; }
			private set { _imagesTotal = value; }
		}

		/// <summary>
		/// The time until completion.
		/// </summary>
		public ITimeEstimate TimeEstimate
		{
			get { return _timeEstimate; }
			private set { _timeEstimate = value; }
		}

		/// <summary>
		/// Expresses the progress of the panorama as a percentage.
		/// </summary>
		public int Progress
		{
			get 
			{ 
				// Integer division truncates, so 2 of 3 images gives 66, not 67. A total of 0
				// yields 0 instead of a DivideByZeroException. The product 100*ImagesCompleted
				// overflows int once completed passes about 21 million.
				return ImagesTotal == 0 ? 0 : 100*ImagesCompleted/ImagesTotal; 
			}
		}
	}
}
