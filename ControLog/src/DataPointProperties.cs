/*
 * Holds settings for recorded data points: the points, a count defaulting to 10, the statistics to
 * include and the recording modes that are on.
 */
using System.Collections.Generic;
using C1.Win.C1Input;
using System.Drawing;
using C1.Win.C1FlexGrid;

namespace ControLog
{
	#region Data Point Properties

	public class DataPointProperties
	{
		/// <summary>
		/// An empty list counts as no points defined.
		/// </summary>
		public bool DataPointsDefined
		{
			get
			{
				return DataPoints.Count > 0;
			}
		}

		public List< DataPoint > DataPoints = new List< DataPoint >();
		public int NumberOfPoints = 10;
		
		public bool IncludeAverage = true;
		public bool IncludeStandardDeviation = true;
		
		public bool ManuallyRecordData = true;
		public bool AutomaticallyRecordWithProfile = true;
		public bool AutomaticallyRecordWithDevice = true;
	}

	#endregion
}
