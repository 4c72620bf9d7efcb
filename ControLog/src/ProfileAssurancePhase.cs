/*
 * Represents a profile phase that holds a list of setpoints and assurance conditions, and reports
 * completion only when the phase is running, not on hold, has waited at least the configured
 * profile delay, and every valid condition reports it is met.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    public class ProfileAssurancePhase : ProfilePhase
    {
        private List<DataItem> m_setPoints;
        private List<AssuranceCondition> m_conditions;

        public ProfileAssurancePhase(ProfilePoint point, List<DataItem> setpoints, List<AssuranceCondition> conditions) : base(point)
        {
            m_setPoints = setpoints;
            m_conditions = conditions;
            m_phaseName = "Assurance";
        }

        public override bool IsComplete
        {
            get
            {
                bool completed = (this.IsRunning
                    && (!this.IsOnHold)
                    && (this.ElapsedDelay >= ControLogForm.Settings.ProfileDelay.Value()));

                foreach (AssuranceCondition condition in m_conditions)
                {
                    // Conditions whose IsValid is false are skipped, so an empty or all-invalid
                    // list leaves completion to the timing checks alone.
                    if (condition.IsValid && !condition.AssuranceConditionMeet())
                    {
                        completed = false;
                        break;
                    }
                }
                return completed;
            }
        }

        public override List<DataItem> Setpoints
        {
            get { return m_setPoints; }
        }

        public List<AssuranceCondition> AssuranceConditions
        {
            get { return m_conditions; }
        }
    }
}
