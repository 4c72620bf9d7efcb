using System;

using System.Diagnostics;
using GeneratorInterfaceLibrary;
using System.Collections.Generic;

namespace ControLog
{
	/// <summary>
	/// This is the base for one timed step of a profile. Phases form a doubly linked chain through
	/// Link. A phase's length is its configured time plus any time spent on hold.
	/// </summary>
	public abstract class ProfilePhase
	{
    #region Members

    protected String m_phaseName = "";
    protected ProfilePoint m_point;
    private ProfilePhase m_previousPhase;
    protected Time m_time;
    protected Stopwatch m_phaseTimer;
    protected Stopwatch m_holdTimer;
    protected Stopwatch m_delayTimer;
    private ProfilePhase m_nextPhase;

    #endregion

    #region Constructors

    /// <summary>
    /// Provide a basic phase object with a zero time.
    /// </summary>
    /// <param name="point"></param>
    protected ProfilePhase(ProfilePoint point)
    {
      m_point = point;
      // A zero-time phase has nothing remaining from the start unless it is held.
      m_time = new Time(0.0, Time.Unit.milliSecond);
      m_phaseTimer = new Stopwatch();
      m_holdTimer = new Stopwatch();
      m_delayTimer = new Stopwatch();
    }

    /// <summary>
    /// Provide a phase object with a specified phase time.
    /// </summary>
    /// <param name="point"></param>
    /// <param name="time"></param>
    protected ProfilePhase(ProfilePoint point, Time time)
    {
      m_point = point;
      m_time = time;
      m_phaseTimer = new Stopwatch();
      m_holdTimer = new Stopwatch();
      m_delayTimer = new Stopwatch();
    }

    #endregion

    #region Access

    public String PhaseName { get { return m_phaseName; } }

    /// <summary>
    /// Provide the profile point for the phase.
    /// </summary>
    public ProfilePoint Point { get { return m_point; } }

    /// <summary>
    /// Provide the next profile phase.
    /// </summary>
    public ProfilePhase NextPhase { get { return m_nextPhase; } }

    /// <summary>
    /// Provide the previous profile phase.
    /// </summary>
    public ProfilePhase PreviousPhase { get { return m_previousPhase; } }

    /// <summary>
    /// Determines whether the phase has completed.
    /// </summary>
    abstract public Boolean IsComplete{ get; }

    /// <summary>
    /// Setpoints to send to the generator.
    /// </summary>
    abstract public List<DataItem> Setpoints { get; }

    /// <summary>
    /// Connect the profile phase to the next phase.
    /// </summary>
    /// <param name="phase"></param>
    public void Link(ProfilePhase phase)
    {
        // Both directions are set together. A null phase throws after the forward link has already
        // been assigned.
        m_nextPhase = phase;
        phase.m_previousPhase = this;
    }

    #endregion

    #region Phase Operation

    /// <summary>
    /// Start the phase time running.
    /// </summary>
    public void Start()
    {
      // Stopwatch.Start continues from the accumulated time, so starting again after Stop resumes
      // rather than restarts. Only Reset returns it to zero. The delay timer, by contrast,
      // restarts from zero here.
      m_phaseTimer.Start();
      m_delayTimer.Reset();
    }

    /// <summary>
    /// Stop the phase time running.
    /// </summary>
    public void Stop()
    {
      // After Stop, m_time holds the measured elapsed time less the hold time instead of the configured time.
      // PhaseTime and anything derived from m_time change accordingly.
      m_phaseTimer.Stop();
      m_holdTimer.Stop();
      m_delayTimer.Stop();

      // Save the elapsed time in the phase timer object

      m_time.Set(m_phaseTimer.ElapsedMilliseconds - m_holdTimer.ElapsedMilliseconds, Time.Unit.milliSecond);
    }

    /// <summary>
    /// Reset the phase timers to zero.
    /// </summary>
    public void Reset()
    {
      m_phaseTimer.Reset();
      m_holdTimer.Reset();
      m_delayTimer.Reset();
    }

    /// <summary>
    /// Put the phase on hold indefinitely until it is resumed or stopped.
    /// </summary>
    public void Hold()
    {
      // The phase timer keeps running while held. The hold timer grows by the same amount and
      // extends PhaseTime, so Remaining stays frozen during the hold.
      m_holdTimer.Start();
    }

    /// <summary>
    /// Resume a phase that has been on hold.
    /// </summary>
    public void Resume()
    {
      m_holdTimer.Stop();
    }

    /// <summary>
    /// Determine whether the phase is on hold.
    /// </summary>
    public Boolean IsOnHold { get { return m_holdTimer.IsRunning; } }

    /// <summary>
    /// Determine whether the phase is running.
    /// </summary>
    public Boolean IsRunning { get { return m_phaseTimer.IsRunning; } }

    /// <summary>
    /// Provide the elapsed phase time.
    /// </summary>
    public TimeSpan Elapsed { get { return m_phaseTimer.Elapsed; } }

    /// <summary>
    /// Provide the remaining phase time until the phase completes.
    /// </summary>
    public TimeSpan Remaining
    {
      get
      {
        TimeSpan remaining = new TimeSpan(0);
        // Once the elapsed time passes PhaseTime, Remaining stays zero.
        if (m_phaseTimer.Elapsed <= PhaseTime) 
        {
          TimeSpan PhaseTimeDuration = PhaseTime;
          // Each component is subtracted separately, and the TimeSpan constructor normalises the
          // negative parts. Milliseconds are dropped. For example, a 1 h phase at 30 min 15.4 s
          // elapsed gives 1 h, -30 min, -15 s, which is 29 min 45 s.
          remaining = new TimeSpan(PhaseTimeDuration.Days - m_phaseTimer.Elapsed.Days, PhaseTime.Hours - m_phaseTimer.Elapsed.Hours, PhaseTime.Minutes - m_phaseTimer.Elapsed.Minutes, PhaseTime.Seconds - m_phaseTimer.Elapsed.Seconds);
        }
        return remaining;
      }
    }

    /// <summary>
    /// Start the timer used to determine the time elapsed after the phase has completed and before proceeding to the next phase.
    /// </summary>
    public void StartDelayTimer()
    {
      m_delayTimer.Start();
    }

    /// <summary>
    /// Provide the time between completing the phase and proceeding to the next phase.
    /// </summary>
    public TimeSpan ElapsedDelay
    {
      get {
        return m_delayTimer.Elapsed; 
        }
    }

    #endregion

    /*******************************************************************************************************************************************************************************************************************/

    #region Internal Methods

    /// <summary>
    /// Calculate the total phase time including the generator parameter values and the hold time.
    /// </summary>
    protected TimeSpan PhaseTime
    {
      // For example, a 10 min phase held for 2 min gives a PhaseTime of 12 min.
      get { return m_time.Value().Add(m_holdTimer.Elapsed); }
    }

    #endregion

  }
}
