using System.Collections.Generic;
using GeneratorInterfaceLibrary;

namespace ControLog
{
	///<summary>
	/// Represents a single phase of a GenLab Profile, where GenLab stops the chamber
	/// and the device being calibrated at the current temperature and humidity for
	/// a given amount of time. After the soak phase is complete, GenLab moves on to 
	/// the next profile point.
	///</summary>
	internal class ProfileSoakPhase : ProfilePhase
	{
		private List<DataItem> m_setPoints;

		public ProfileSoakPhase(ProfilePoint point, List<DataItem> setpoints, Time soakTime)
			: base(point, soakTime)
		{
            // The caller's list is kept, not copied, so later changes to it show through
            // Setpoints.
            m_setPoints = setpoints;
			m_phaseName = "Soak";
		}

		public override bool IsComplete
		{
			// Complete only when the remaining time is exactly zero.
			get { return Remaining.TotalMilliseconds == 0; }
		}

		public Time SoakTime
		{
			get { return m_time; }
		}

        public override List<DataItem> Setpoints
        {
            get { return m_setPoints; }
        }
	}
}
