/*
 * Ramps each generator setpoint linearly from its starting value to its ending value over the ramp
 * time. The ending list fixes the item order. Each start is matched to an end by name, and an end
 * without a match starts at its own value, so it holds steady. The phase completes when the
 * inherited Remaining time reaches zero.
 */
using System;

using GeneratorInterfaceLibrary;
using DeviceInterfaceLibrary;
using System.Collections.Generic;

namespace ControLog
{
  public class ProfileRampPhase : ProfilePhase
  {
    #region Members

    private List<DataItem> m_startingPoints;
    private List<DataItem> m_endingPoints;

    #endregion

    #region Constructors

    /// <summary>
    /// Provide a ramp phase with a specified ramp time.
    /// </summary>
    /// <param name="point"></param>
    /// <param name="startingSetpoints"></param>
    /// <param name="endingSetpoints"></param>
    /// <param name="rampTime"></param>
    public ProfileRampPhase(ProfilePoint point, List<DataItem> startingSetpoints, List<DataItem> endingSetpoints, Time rampTime)
      : base(point, rampTime)
    {
      m_startingPoints = new List<DataItem>();
      m_endingPoints = new List<DataItem>();
      foreach (DataItem endingSetpoint in endingSetpoints)
      {
        m_endingPoints.Add(endingSetpoint);
        Boolean found = false;
        foreach (DataItem startingSetpoint in startingSetpoints)
        {
          if (endingSetpoint.Name == startingSetpoint.Name)
          {
            m_startingPoints.Add(startingSetpoint);
            found = true;
            break;
          }
        }
        if (!found)
        {
          m_startingPoints.Add(endingSetpoint);
        }
      }

      m_phaseName = "Ramp";
    }

    #endregion

    #region Access

    public override bool IsComplete
    {
      // Remaining is built from whole days, hours, minutes and seconds, so completion and the
      // setpoints advance in one-second steps.
      get { return Remaining.TotalMilliseconds == 0.0; }
    }

    public Time RampTime
    {
      get { return this.m_time; }
    }

   public override List<DataItem> Setpoints
    {
      get
      {
        List<DataItem> results = new List<DataItem>();

        for (int i = 0; i < m_startingPoints.Count; i++)
        {
          double start = ControLogForm.SystemUnits.GetValue(m_startingPoints[i]);
          double end = ControLogForm.SystemUnits.GetValue(m_endingPoints[i]);
          // Example: start 20, end 80, ramp 60000 ms gives rate 0.001 per ms; with 15000 ms
          // remaining the setpoint is 80 - 15 = 65.
          double rate = (end - start) / m_time.MilliSeconds;
          double newPoint = end - (rate * this.Remaining.TotalMilliseconds);
          // A point beyond the end in the ramp's direction is clamped to the end value; a rate of
          // zero leaves the end value.
          if (rate > 0.0 && newPoint > end || rate < 0.0 && newPoint < end)
          {
            newPoint = end;
          }
          DataItem dataItem = new DataItem(m_endingPoints[i].Name, m_endingPoints[i].UnitType, newPoint, ControLogForm.SystemUnits.GetUnit(m_endingPoints[i]));
          results.Add(dataItem);
        }
        return results;
      }
    }

    #endregion

  }
}
