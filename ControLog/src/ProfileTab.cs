using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using Generator3900Library;
using GeneratorInterfaceLibrary;

namespace ControLog
{
	/// <summary>
	/// Drives the generator through a linked chain of profile points and phases. Every member takes
	/// m_lock and many call each other, which relies on the lock being reentrant on the same
	/// thread.
	/// </summary>
	public abstract class ProfileTab : Tab
	{
		public static int MAX_ASSURANCE_CONDITIONS = 50;

		protected object m_lock = new object();

        protected C1.Win.C1FlexGrid.C1FlexGrid m_grid;
		protected string m_loadedFileName;
		private ProfilePoint m_firstPoint;
		private ProfilePoint m_lastPoint;
		private int m_lastCurrentPointNumber;
		private ProfilePhase m_currentPhase;
		private string m_runState; //Logging
		protected GeneratorInterface m_generator;
		private bool m_wasRunning;
		private bool m_wasOnHold;
		protected bool m_needsToBeSaved;

		#region Pure virtual methods
		public abstract bool IsValid { get; }
		public abstract DialogResult Start();
		public abstract void New();
		public abstract void Load();
		public abstract void DeletePoint();
		public abstract void InsertPoint();
		#endregion

		#region Constructor
		/// <summary>
		/// Points, phases and run state stay empty until Start(points, startingPointNumber) is
		/// called.
		/// </summary>
		public ProfileTab(C1.Win.C1FlexGrid.C1FlexGrid grid, GeneratorInterface generator,
			C1.Win.C1Command.C1DockingTab tabGroup, C1.Win.C1Command.C1DockingTabPage page)
			: base (tabGroup, page)
		{
			lock (m_lock)
			{
				m_grid = grid;
				m_generator = generator;

				TabName = "Auto Profile";
				m_runState = "";

				m_wasRunning = false;
				m_wasOnHold = false;

				m_needsToBeSaved = false;
				m_loadedFileName = "";

			}
		}
		#endregion

		#region Start and Stop
		public virtual void Stop()
		{
			lock (m_lock)
			{
				//stop the current phase
				if (m_currentPhase != null)
				{
					// m_currentPhase is cleared before ClearPoints because ClearPoints does
					// nothing while IsRunning is true.
					m_currentPhase.Stop();
					HighlightAssuranceConditions();
				}
				//clear the current phase
				m_currentPhase = null;

				//clear the profile points
				ClearPoints();
			}
		}

		public bool IsRunning
		{
			get
			{
				lock (m_lock)
				{
					return m_currentPhase != null;
				}
			}
		}

		public bool WasRunning
		{
			get
			{
				lock (m_lock)
				{
					return m_wasRunning;
				}
			}
			set
			{
				lock (m_lock)
				{
					m_wasRunning = value;
				}
			}
		}
		#endregion

		#region Hold and Resume methods
		public void Hold()
		{
			lock (m_lock)
			{
				if (m_currentPhase != null)
				{
					m_currentPhase.Hold();

					//Write to the status log

					ControLogForm.StatusLog.Add("Holding Profile Point " + m_currentPhase.Point.Number + " " +
						m_currentPhase.PhaseName + " Phase");
				}
			}
		}

		public void Resume()
		{
			lock (m_lock)
			{
				if (m_currentPhase != null)
				{
					m_currentPhase.Resume();

					//Write to the status log
					ControLogForm.StatusLog.Add("Resuming Profile Point " + m_currentPhase.Point.Number + " " +
						m_currentPhase.PhaseName + " Phase");
				}
			}
		}

		public bool IsOnHold
		{
			get
			{
				lock (m_lock)
				{
					bool b = false;

					if (m_currentPhase != null)
					{
						b = m_currentPhase.IsOnHold;
					}

					return b;
				}
			}
		}

		public bool WasOnHold
		{
			get
			{
				lock (m_lock)
				{
					return m_wasOnHold;
				}
			}
			set
			{
				lock (m_lock)
				{
					m_wasOnHold = value;
				}
			}
		}
		#endregion

		#region Move Profile points and phases
		public int CurrentPointNumber
		{
			get
			{
				lock (m_lock)
				{
					return CurrentPoint != null ? CurrentPoint.Number : -1;
				}
			}
		}
		public int PreviousPointNumber
		{
			get
			{
				lock (m_lock)
				{
					return m_lastCurrentPointNumber;
				}
			}
		}

		public bool TheCurrentPointChanged
		{
			get
			{
				lock (m_lock)
				{
					return m_lastCurrentPointNumber != CurrentPointNumber;
				}
			}
		}

		public void NextPoint()
		{
			lock (m_lock)
			{
				if (CurrentPoint != null)
				{
					m_currentPhase.Stop();
					// Highlighting is refreshed after the phase stops so the parameter tabs show
					// the finished state.
					HighlightAssuranceConditions();

					if (CurrentPoint.NextPoint != null)
					{
						m_currentPhase = CurrentPoint.NextPoint.FirstPhase;
					}
					else
					{
						// Stop takes m_lock again on the same thread, which Monitor allows.
						Stop();
					}
				}
			}
		}

		public void NextPhase()
		{
			lock (m_lock)
			{
				if (m_currentPhase != null)
				{
					m_currentPhase.Stop();
					HighlightAssuranceConditions();

					// A null next phase leaves the profile not running, and DoWork then calls
					// Stop.
					m_currentPhase = m_currentPhase.NextPhase;
				}
			}
		}
		#endregion

		#region Status
		public string TotalElapsedTime
		{
			get
			{
				lock (m_lock)
				{
					TimeSpan time = Elapsed;

					//If Elapsed is zero but the generator is running,
					//then that means the generator has been started
					//manually and at the end of the Profile the
					//generator will not be shutdown
					if (m_generator != null && time == TimeSpan.Zero)
					{
						time = m_generator.ElapsedRunTime;
					}

					return DisplayFormat.FormatElapsedTime(time);
				}
			}
		}

		public string TotalRemainingTime
		{
			get
			{
				lock (m_lock)
				{
					return DisplayFormat.FormatElapsedTime(Remaining);
				}
			}
		}
		public string PointElapsedTime
		{
			get
			{
				lock (m_lock)
				{
					// MaxValue is the value shown when neither a phase nor a generator can supply
					// a time.
					TimeSpan time = TimeSpan.MaxValue;

					if (m_currentPhase != null)
					{
						time = CurrentPoint.Elapsed;
					}
					else if (m_generator != null)
					{
						time = m_generator.ElapsedPointTime;
					}

					return DisplayFormat.FormatElapsedTime(time);
				}
			}
		}

		public string PointRemainingTime
		{
			get
			{
				lock (m_lock)
				{
					TimeSpan time = m_currentPhase != null ? CurrentPoint.Remaining : TimeSpan.MaxValue;

					return DisplayFormat.FormatElapsedTime(time);
				}
			}
		}

		public string PhaseElapsedTime
		{
			get
			{
				lock (m_lock)
				{
					TimeSpan time = m_currentPhase != null ? m_currentPhase.Elapsed : TimeSpan.MaxValue;

					return DisplayFormat.FormatElapsedTime(time);
				}
			}
		}

		public string PhaseRemainingTime
		{
			get
			{
				lock (m_lock)
				{
					TimeSpan time = m_currentPhase != null ? m_currentPhase.Remaining : TimeSpan.MaxValue;

					return DisplayFormat.FormatElapsedTime(time);
				}
			}
		}

		public string Status
		{
			get
			{
				lock (m_lock)
				{
					string status = "";

					if (m_currentPhase != null)
					{
						status = "Auto Profile: " + m_runState;
						status += " - Point: " + m_currentPhase.Point.Number.ToString() + " of " + NumberOfPoints.ToString();

						status += " - Phase: " + m_currentPhase.PhaseName;
					}

					return status;
				}
			}
		}

		public List<AssuranceCondition> AssuranceConditions
		{
			get
			{
				lock (m_lock)
				{
					List<AssuranceCondition> list = new List<AssuranceCondition>();

					// This is an exact type check, so phases derived from ProfileAssurancePhase
					// are not matched.
					if (m_currentPhase != null && m_currentPhase.GetType() == typeof(ProfileAssurancePhase))
					{
						list = (m_currentPhase as ProfileAssurancePhase).AssuranceConditions;
					}

					return list;
				}
			}
		}
		#endregion

		#region Save and Print
		public void Save()
		{
			lock (m_lock)
			{
				try
				{
					// Make sure to save edits in progress.
					m_grid.FinishEditing();

					// Allow the user to select where the file will be saved.
					SaveFileDialog saveFileDlg = new SaveFileDialog();
					saveFileDlg.Title = "Save Profile";
					saveFileDlg.Filter = "Profile File (*.profile)|*.profile";
					saveFileDlg.FilterIndex = 1;
					saveFileDlg.OverwritePrompt = true;

					if (m_loadedFileName != "")
					{
						// The extension is left out because the filter supplies .profile.
						saveFileDlg.FileName = Path.GetFileNameWithoutExtension(m_loadedFileName);
						saveFileDlg.InitialDirectory = Path.GetDirectoryName(m_loadedFileName);
					}
						//If they haven't already saved, make them select a file name.
					else
					{
						saveFileDlg.InitialDirectory = ControLogForm.ProfilePath;
					}

					saveFileDlg.RestoreDirectory = true;

					if (saveFileDlg.ShowDialog() == DialogResult.OK)
					{
						// Show the string as a wait cursor, since opening the file may take some time.
						Cursor.Current = Cursors.WaitCursor;

						// Save the selected path.
						ControLogForm.ProfilePath = Path.GetDirectoryName(saveFileDlg.FileName);
						m_loadedFileName = saveFileDlg.FileName;

						// Save the profile.
						FileStream stream = new FileStream(saveFileDlg.FileName, FileMode.Create, FileAccess.Write);
						try
						{
							m_grid.WriteXml(stream);
						}
						finally
						{
							// Close the file.
							stream.Close();
						}

						// reset the flag that the data has changed
						m_needsToBeSaved = false;

						// Log that the file was saved.
						ControLogForm.StatusLog.Add("Profile saved to file \"" + Path.GetFileName(saveFileDlg.FileName) + "\"");
					}
				}
				catch (Exception err)
				{
					ControLogForm.StatusLog.Add("Unable to Save Profile: " + err.Message);

					MessageBox.Show(err.Message, "Unable to Save Profile",
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}

		public void Print()
		{
			lock (m_lock)
			{
				try
				{
					string name = m_loadedFileName != "" ? m_loadedFileName : "New Profile";

					// Show the string as a wait cursor, since printing the grid may take some time.
					Cursor.Current = Cursors.WaitCursor;

					// Print the profile.
					m_grid.PrintGrid(name, PrintGridFlags.FitToPageWidth | PrintGridFlags.ShowPageSetupDialog);

					// Log the event.
					ControLogForm.StatusLog.Add("'" + name + "' profile printed");
				}
					// Catch errors that may occur.
				catch (Exception err)
				{
					ControLogForm.StatusLog.Add("Unable to Print Profile: " + err.Message);

					MessageBox.Show(err.Message, "Unable to Print Profile",
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}
		#endregion

		public bool PointSelected()
		{
			lock (m_lock)
			{
				// See what the mouse is over.
				HitTestInfo hti = m_grid.HitTest();
				// Positions at row 0 or below are rejected, and so is the new-row placeholder.
				return ((hti.Row > 0) && (!m_grid.Rows[hti.Row].IsNew));
			}
		}

		public bool DataNeedsToBeSaved
		{
			get
			{
				lock (m_lock)
				{
					// A closed tab never reports unsaved data.
					return IsOpen && m_needsToBeSaved;
				}
			}
		}

		public virtual void DoWork()
		{
			lock (m_lock)
			{
				// Without communication nothing advances: no phase completes and no command is
				// sent.
				if (m_generator.CommunicationEstablished)
				{
					//Save off the current profile point number

					m_lastCurrentPointNumber = CurrentPointNumber;

					//Step through each Profile Point until one is found
					//that still has phases to go through or until we are finished.
					if (m_currentPhase != null)
					{
						//Check to see if the generator has finished purging when we are in the
						//assurance phase.  Note that we always want to start the timer
						//regardless if the profile point just started or not.
						if (m_currentPhase.PhaseName == "Assurance" && m_currentPhase.IsRunning)
						{
							//Check to see if the Generator device has finished receiving the commands
							bool notfinishedsending = (!m_generator.IsGenerating && m_generator.RequestedGenerating) ||
								(!m_generator.IsPurging && m_generator.RequestedPurging) ||
								(!m_generator.IsPurgingBypass && m_generator.RequestedPurgingBypass) ||
								(!m_generator.IsShutdown && m_generator.RequestedShutdown);

							// The delay timer is only started once the generator has reached every
							// state it was asked for. This check repeats on every DoWork call
							// while the Assurance phase runs.
							if (!notfinishedsending)
							{
								m_currentPhase.StartDelayTimer();
							}
						}

						//Check to see if the profile phase is complete
						if (m_currentPhase.IsComplete)
						{
							//Write to the status log

							ControLogForm.StatusLog.Add("Profile Point " + m_currentPhase.Point.Number+" "+
								m_currentPhase.PhaseName + " Phase Complete");

							//Go to the next phase

							NextPhase();
						}
					}

					//Check and see if the generator is running, if not, then start it.
					//Note that we are just invoking the start method on the generator and that
					//actually starting the generator could be delayed.  We can continue to
					//invoke it until isGenerating is true.  NextPoint relies on the is Generating state.

					if (m_currentPhase != null)
					{
						//Check to see if the generator device is not doing what it needs to be doing.
						//Note that we want to start the timer off when the profile point starts
						//and we delay the generator actually reaching the requested state (i.e. generator)
						if (!m_currentPhase.IsRunning)
						{
							//Stop all the phases besides the last phase of the previous point
							//That was the last item that was running

							if (m_currentPhase.PreviousPhase == m_lastPoint.LastPhase)
							{
								// This branch runs when the profile wraps from the last point back
								// to the current phase, so every phase is reset before timing
								// starts again. The loop follows NextPhase until it returns to
								// m_currentPhase, so it relies on the phases forming a ring; a
								// null NextPhase would throw.
								ProfilePhase phase = m_currentPhase;
								do
								{
									phase.Reset();
									phase = phase.NextPhase;
								}
								while (phase != m_currentPhase);
							}

							//Start the current phase

							m_currentPhase.Start();

							//Send the setpoint commands. This will only send the setpoint values if the value has changed
							SendSetpoints(true);
						}

						//Keep trying to push the generator into the state that we want.
						//This may take longer than phase time so this tries over and over.
						//If you change a set point on your profile this won't go and
						//set them.
						switch (CurrentPoint.GeneratorMode)
						{
							// Each mode command is issued only while the generator is neither in
							// that state nor already asked for it, so repeated passes do not
							// resend it. m_runState is refreshed on every pass.
							case ProfilePoint.GeneratorModeType.Generate:
								//generator
								if (!m_generator.IsGenerating && !m_generator.RequestedGenerating)
								{
									m_generator.Generate();
								}
								m_runState = "Generate";
								break;
							case ProfilePoint.GeneratorModeType.Purge:
								if (!m_generator.IsPurging && !m_generator.RequestedPurging)
								{
									m_generator.Purge();
								}
								m_runState = "Purge";
								break;
							case ProfilePoint.GeneratorModeType.PurgeByPass:
								if (!m_generator.IsPurgingBypass && !m_generator.RequestedPurgingBypass)
								{
									m_generator.PurgeBypass();
								}
								m_runState = "Purge bypass";
								break;
							case ProfilePoint.GeneratorModeType.Shutdown:
							// Any mode not listed is treated as Shutdown.
							default:
								if (!m_generator.IsShutdown && !m_generator.RequestedShutdown)
								{
									m_generator.Shutdown();
								}
								m_runState = "Shutdown";
								break;
						}

						HighlightAssuranceConditions();
					}
					else
					{
						Stop();
					}
				}
			}
		}

		public void DoWorkSetpoints()
		{
			lock (m_lock)
			{
				// Sent the setpoint commands. This will send the setpoint values regardless if the value has changed
				SendSetpoints(false);
			}
		}

		#region Private
		protected void ClearPoints()
		{
			lock (m_lock)
			{
				if (!IsRunning)
				{
					// This only takes effect once the profile is not running. It keeps the last
					// point's number unless that point shuts the generator down, so
					// TheCurrentPointChanged still reports a change after stopping. For example, a
					// five-point profile ending in Generate stores 5, and one ending in Shutdown
					// stores -1.
					m_lastCurrentPointNumber = m_lastPoint != null && m_lastPoint.GeneratorMode != ProfilePoint.GeneratorModeType.Shutdown ?
						m_lastPoint.Number : -1;

					m_lastPoint = m_firstPoint = null;
				}
			}
		}

		/// <summary>
		/// Points are appended after m_lastPoint and numbered from 1. Stop clears the chain first,
		/// so a new run starts numbering at 1 again.
		/// </summary>
		protected void Start(List<ProfilePoint> points, int startingPointNumber)
		{
			lock (m_lock)
			{
				//Update the points numbers
				foreach (ProfilePoint point in points)
				{
					//Link to the previous point
					if (m_lastPoint != null)
					{
						m_lastPoint.Link(point);
						point.Number = m_lastPoint.Number + 1;
					}
						//This is the first point
					else
					{
						point.Number = 1;
						m_firstPoint = point;
					}
					m_lastPoint = point;
				}

				//Get the first point
				if (m_firstPoint != null)
				{
					//Set the current point
					m_currentPhase = m_firstPoint.FirstPhase;

					//Find the custom starting profile point
					ProfilePoint point = m_firstPoint;
					// If no point matches startingPointNumber, the run starts at the first point.
					// When a match is found, m_firstPoint moves to it, so Elapsed counts from
					// there. NumberOfPoints still uses m_lastPoint, so starting at 3 of 5 points
					// shows "Point 3 of 5".
					while (point != null)
					{
						if (point.Number == startingPointNumber)
						{
							m_firstPoint = point;
							m_currentPhase = point.FirstPhase;
							break;
						}
						point = point.NextPoint;
					}
				}
			}
		}

		/// <summary>
		/// With sendIfSame true, every setpoint of the phase is sent. With false, only setpoints
		/// whose generator value is valid and differs after unit conversion are sent, and invalid
		/// values are skipped.
		/// </summary>
		private void SendSetpoints(bool sendIfSame)
		{
			lock (m_lock)
			{
				// Nothing is sent while on hold, with no phase, or without communication.
				if (m_currentPhase != null && !IsOnHold && m_generator.CommunicationEstablished)
				{
					foreach (DataItem setpoint in m_currentPhase.Setpoints)
					{
						// Get the actual setpoint value
						DataItem actualSetpoint = m_generator.GetSetpointValue(setpoint.Name);
						
						// Use the profile value or if the value is the same do not update the value
						if (sendIfSame || ( actualSetpoint.Valid && ControLogForm.SystemUnits.GetValue(actualSetpoint) != ControLogForm.SystemUnits.GetValue(setpoint)))
						{
							// The profile value is copied into the generator's item, and the item
							// is passed by ref so SetSetpointValue can replace it.
							actualSetpoint.SetValue(setpoint);
							
							m_generator.SetSetpointValue(ref actualSetpoint);
						}
					}
				}
			}
		}

		protected ProfilePoint CurrentPoint
		{
			get
			{
				lock (m_lock)
				{
					return m_currentPhase != null ? m_currentPhase.Point : null;
				}
			}
		}

		protected ProfilePoint PreviousPoint
		{
			get
			{
				lock (m_lock)
				{
					return CurrentPoint != null ? CurrentPoint.PreviousPoint : null;
				}
			}
		}

		private int NumberOfPoints
		{
			get
			{
				lock (m_lock)
				{
					return m_lastPoint != null ? m_lastPoint.Number : 0;
				}
			}
		}

		private TimeSpan Elapsed
		{
			get
			{
				lock (m_lock)
				{
					TimeSpan time = TimeSpan.Zero;

					for (ProfilePoint point = m_firstPoint; point != null; point = point.NextPoint)
					{
						// Components are summed and the constructor carries overflow, so 50 min
						// plus 20 min gives 1 h 10 min. Milliseconds are dropped, so each point
						// adds whole seconds only.
						time = new TimeSpan(time.Days + point.Elapsed.Days,
							time.Hours + point.Elapsed.Hours,
							time.Minutes + point.Elapsed.Minutes,
							time.Seconds + point.Elapsed.Seconds);

						// Summing stops at m_lastPoint, so points linked after it are not counted.
						if (point == m_lastPoint)
						{
							break;
						}
					}

					return time;
				}
			}
		}

		private TimeSpan Remaining
		{
			get
			{
				lock (m_lock)
				{
					TimeSpan time = TimeSpan.Zero;

					for (ProfilePoint point = CurrentPoint; point != null; point = point.NextPoint)
					{
						time = new TimeSpan(time.Days + point.Remaining.Days,
							time.Hours + point.Remaining.Hours,
							time.Minutes + point.Remaining.Minutes,
							time.Seconds + point.Remaining.Seconds);

						if (point == m_lastPoint)
						{
							break;
						}
					}

					// A zero total becomes MaxValue, the same value the other time properties use
					// when there is nothing to show.
					if (time.Ticks == 0)
					{
						time = TimeSpan.MaxValue;
					}

					return time;
				}
			}
		}

		private void HighlightAssuranceConditions()
		{
			lock (m_lock)
			{
				if (m_currentPhase != null && m_currentPhase.GetType() == typeof(ProfileAssurancePhase))
				{
					// Conditions are grouped by the parameter tab of their device. Conditions
					// whose device has no tab are ignored, and each tab is updated once with its
					// own conditions.
					Hashtable table = new Hashtable();
					List<ParameterTab> list = new List<ParameterTab>();

					foreach (AssuranceCondition condition in (m_currentPhase as ProfileAssurancePhase).AssuranceConditions)
					{
						ParameterTab paramtab = ControLogForm.ParameterTab(condition.DeviceName);

						if (paramtab != null && !list.Contains(paramtab))
						{
							list.Add(paramtab);
							table.Add(paramtab, new List<AssuranceCondition>());
						}

						if (paramtab != null && table.ContainsKey(paramtab))
						{
							(table[paramtab] as List<AssuranceCondition>).Add(condition);
						}
					}

					foreach (ParameterTab tab in list)
					{
						tab.SetHighlight(m_currentPhase, table[tab] as List<AssuranceCondition>);
					}
				}
			}
		}
		#endregion
	}
}
