/*
 * Hosts a docking page that shows a device's parameters as setpoint and actual items and drives
 * periodic device polling. The abstract base sorts items into setpoint and actual lists, clears
 * and highlights them, and sizes actual fields from the page's sizer grid. It also runs a
 * thread-pool timer whose callback and period the subclass provides. DeviceParameterTab binds this
 * to a device held by its data tab: the timer calls the device's DoWork, DoWork mirrors the
 * device's actuals into items, and for manual devices a click and validation on an actual field
 * let a user enter a value that is written back to the device. StartTask and StopTask bracket the
 * timer's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1Input;
using C1.Win.C1Ribbon;
using C1.Win.C1Sizer;
using C1.Win.C1SuperTooltip;
using C1.Win.C1Chart;
using DeviceInterfaceLibrary;
using AnalogDeviceLibrary;
using HumidityEngineLibrary;
using Generator3900Library;
using ManualDeviceLibrary;
using SerialDeviceLibrary;
using GPIB_DeviceLibrary;
using GeneratorInterfaceLibrary;

namespace ControLog
{
   public abstract class ParameterTab : Tab
   {
      /// <summary>
      /// Holds items whose setpoint field is defined. Every other item goes to m_actualsList, which
      /// DeviceParameterTab.DoWork addresses by position.
      /// </summary>
      protected List<ParameterItem> m_setpointList;
      protected List<ParameterItem> m_actualsList;
      /// <summary>
      /// Panel2 of the first SplitContainer on the page, where new actual items are placed. It
      /// stays null if the page has no SplitContainer.
      /// </summary>
      protected SplitterPanel       m_panel2;

      /// <summary>
      /// A C1Sizer from that container's Panel1. Its column widths drive actual-field sizing, and
      /// sizing is skipped while it is null.
      /// </summary>
      private C1Sizer               m_container;
      private System.Threading.Timer m_task;
      /// <summary>
      /// A one-element array so StopTask can pass it to WaitHandle.WaitAll. Timer.Dispose signals
      /// the auto-reset event once pending callbacks finish.
      /// </summary>
      private WaitHandle[]          m_disposeEvent;
      protected object m_lock = new object();

      protected ParameterTab (C1DockingTab tabGroup, C1DockingTabPage page) : base (tabGroup, page)
      {
         // Runs before the control search and before any derived constructor body. A CloseTab
         // override reached from here sees the new empty lists but none of the fields the subclass
         // sets.
         Initialize ();

         m_panel2  = null;
         m_container = null;
         // Only the first SplitContainer is used, and within its Panel1 the last C1Sizer found
         // wins.
         foreach (Control c in page.Controls)
         {
            if (c is SplitContainer)
            {
               m_panel2 = (c as SplitContainer).Panel2;
               foreach (Control s in (c as SplitContainer).Panel1.Controls)
               {
                  if (s is C1Sizer)
                  {
                     m_container = s as C1Sizer;
                  }
               }
               break;
            }
         }

         // Each page resize lays out the actual fields again through the private Resize handler.
         page.Resize += new EventHandler(this.Resize);

         m_disposeEvent = new WaitHandle[1];
         m_disposeEvent[0] = new AutoResetEvent(false);
         m_task = null;
      }
      #region Properties
      public abstract bool CommunicationEstablished { get; }
      public abstract string DeviceName { get; }
      public abstract DataTab DataTab { get; }
      #endregion

      #region Methods
      /// <summary>
      /// Routing depends only on HasSetpointFieldDefined, so each item lands in exactly one list.
      /// </summary>
      public virtual void Add (ParameterItem parameter)
      {
         if (parameter.HasSetpointFieldDefined)
         {
            m_setpointList.Add(parameter);
         }
         else
         {
            m_actualsList.Add(parameter);
         }
      }

      /// <summary>
      /// Resets each item's contents but keeps the items and their list positions.
      /// </summary>
      public void Clear ()
      {
         foreach(ParameterItem item in m_setpointList)
         {
            item.Initialize ();
         }
         foreach (ParameterItem item in m_actualsList)
         {
            item.Initialize ();
         }
      }

      public abstract void DoWork();
      public abstract void DoTaskWork(Object stateInfo); 
      public abstract int  Interval { get; }
      
      public void SetHighlight (ProfilePhase phase, List<AssuranceCondition> conditions)
      {
         Highlight (m_setpointList, phase, conditions);
         Highlight (m_actualsList,  phase, conditions);
      }
      //-----------------------------------------------------------------------------
      // Function: StartTask
      //-----------------------------------------------------------------------------
      public void StartTask()
      {
         // Guards against a second timer while one exists. An Interval of zero or less starts
         // nothing, so the tab then never polls.
         if ((m_task == null) && (this.Interval > 0))
         {
            // The first callback comes after one Interval in milliseconds, then one every
            // Interval. Callbacks run on thread-pool threads, not the UI thread.
            m_task = new System.Threading.Timer(this.DoTaskWork, null, this.Interval, this.Interval);
         }
      }      
      //-----------------------------------------------------------------------------
      // Function: StopTask
      //-----------------------------------------------------------------------------
      public void StopTask()
      {
         if (m_task != null)
         {
            // Dispose(WaitHandle) signals the event after any running callback completes, and
            // WaitAll blocks until then. When StopTask returns, DoTaskWork is no longer running
            // and StartTask may create a fresh timer.
            m_task.Dispose(m_disposeEvent[0]); 
            WaitHandle.WaitAll(m_disposeEvent);
            m_task = null;
         }
      }      
      //-----------------------------------------------------------------------------
      // Function: ResizeParameterItem
      //-----------------------------------------------------------------------------
      protected void ResizeParameterItem(ParameterItem item)
      {
         if ((m_container != null) && (item != null))
         {
            int iconWidth            = m_container.Grid.Columns[1].Size;
            // The field offset is the sizer X, plus the first column's width, plus two splitter
            // widths. For example, X 10, column 200 and splitter 4 give 218.
            int resizeActualWidth    = m_container.Location.X + m_container.Grid.Columns[0].Size + m_container.SplitterWidth*2;

            item.ResizeActualField(iconWidth, resizeActualWidth);
         }
      }
      #endregion

      #region Private Methods
      //-----------------------------------------------------------------------------
      // Function: Highlight
      //-----------------------------------------------------------------------------
      private void Highlight (List<ParameterItem> items, ProfilePhase phase, List<AssuranceCondition> conditions)
      {
         foreach (ParameterItem item in items)
         {
            bool isMismatched = false;
            // When the phase is not running, nothing is compared, so every item's highlight is
            // cleared.
            if (phase.IsRunning)
            {
               foreach (AssuranceCondition condition in conditions)
               {
                  if (condition.IsValid)
                  {
                     // Conditions match items by label text, and the first valid match decides. An
                     // item with no matching condition is not highlighted.
                     if (condition.Name == item.Label)
                     {
                        isMismatched = !condition.AssuranceConditionMeet();
                        break;
                     }
                  }
               }
            }
            item.Highlight = isMismatched;
         }
      }
      //-----------------------------------------------------------------------------
      // Function: Initialize
      //-----------------------------------------------------------------------------
      private void Initialize()
      {
         m_setpointList = new List<ParameterItem>();
         m_actualsList  = new List<ParameterItem>();
         // This is a virtual call. DeviceParameterTab's version clears and hides the page, so each
         // such tab starts hidden.
         CloseTab ();
      }
      //-----------------------------------------------------------------------------
      // Function: Resize
      //-----------------------------------------------------------------------------
      private new void Resize (object sender, EventArgs e)
      {
         // Exceptions are logged rather than thrown, so a layout failure does not escape the
         // resize event.
         try
         {
            if (m_actualsList != null)
            {
               foreach (ParameterItem item in m_actualsList)
               {
                  ResizeParameterItem (item);
               }
            }
         }
         catch(Exception ex)
         {
            ControLogForm.StatusLog.ApplicationError(ex);
         }      
      }
      #endregion
   }

   //-----------------------------------------------------------------------------
   // Class:   DeviceParameterTab
   //-----------------------------------------------------------------------------
   public class DeviceParameterTab : ParameterTab
   {
      private DeviceDataTab         m_dataTab;
      private StatusMessage         m_message;
      private Stopwatch             m_establishingCommunicationTimer;
      private Stopwatch             m_lostCommunicationTimer;
      private C1Command             m_menuCommand;
      private bool                  m_showDeviceInterfaceConsole;

      #region CONSTRUCTOR
      /// <summary>
      /// Keeps the status message, the stopwatches and the menu command for callers through
      /// read-only properties. The console flag starts off.
      /// </summary>
      public DeviceParameterTab (DeviceDataTab dataTab,
                                 StatusMessage message,
                                 Stopwatch     establishingCommunicationTimer,
                                 Stopwatch     lostCommunicationTimer,
                                 C1Command     menuCommand,
                                 C1DockingTab  tabGroup,
                                 C1DockingTabPage     page)  : base (tabGroup, page)
      {
         m_dataTab                        = dataTab;
         m_message                        = message;
         m_establishingCommunicationTimer = establishingCommunicationTimer;
         m_lostCommunicationTimer         = lostCommunicationTimer;
         m_menuCommand                    = menuCommand;
         m_showDeviceInterfaceConsole     = false;
      }
      #endregion 

      #region PROPERTIES
      public override bool CommunicationEstablished
      {
         get
         {
            bool communicationEstablished = false;
            if (m_dataTab.Device != null)
            {
               communicationEstablished = m_dataTab.Device.CommunicationEstablished;
            }
            return communicationEstablished;
         }
      }
      public override string DeviceName
      {
         get
         {
            // Stays empty unless the tab is open and a device is attached.
            string name = "";
            if (this.IsOpen)
            {
               if (m_dataTab.Device != null)
               {
                  name = Device.Name;
               }
            }
            return name;
         }
      }

      public override DataTab DataTab
      {
         get { return m_dataTab;  }
      }

     
      //-------------------------------------------------------------------------
      // Property:  ShowDeviceInterfaceConsole
      //-------------------------------------------------------------------------
      public bool ShowDeviceInterfaceConsole
      {
         get { return m_showDeviceInterfaceConsole; }
         set { m_showDeviceInterfaceConsole = value; }
      }

      public DeviceInterface  Device
      {
         get { return m_dataTab.Device; }
         set { m_dataTab.Device = value; }
      }
      public StatusMessage Message
      {
         get { return m_message; }
      }
      public Stopwatch EstablishingCommunicationTimer
      {
         get { return m_establishingCommunicationTimer; }
      }
      public Stopwatch LostCommunicationTimer
      {
         get { return m_lostCommunicationTimer; }
      }
      public C1Command MenuCommand
      {
         get { return m_menuCommand;  }
      }
      #endregion 

      #region METHODS
      /// <summary>
      /// The base routes the item, and then the click and validated events of every added item are
      /// hooked, including items that DoWork creates later.
      /// </summary>
      public override void Add(ParameterItem parameter)
      {
         base.Add (parameter);
         parameter.ActualClick     += new EventHandler(this.ActualClick);
         parameter.ActualValidated += new EventHandler(this.ActualValidated);
      }

      /// <summary>
      /// Mirrors the device's actuals into m_actualsList by position and grows the list when the
      /// device reports more. For example, with 3 actuals and 5 items, items 0 to 2 get names and
      /// values, while items 3 and 4 keep their old values but get empty labels.
      /// </summary>
      public override void DoWork()
      {
         Units units = ControLogForm.SystemUnits;

         int index = 0;
         foreach (GeneratorInterfaceLibrary.DataItem area in Device.Actuals)
         {
            ParameterItem parameter;
            // The indexing below relies on Add appending the new item to m_actualsList, which
            // requires HasSetpointFieldDefined to be false.
            if (index > m_actualsList.Count-1)
            {  
               parameter = ParameterItem.CreateWithoutSetpoint(m_panel2, index, 0);
               // Sized here because the page's Resize handler reaches a new item only on a later
               // resize.
               this.ResizeParameterItem(parameter);
               Add(parameter);
            }
            m_actualsList[index].Label   = area.Name;
            m_actualsList[index].Actual  = area;
            index++;
         }
         // Items are never removed, so surplus items beyond the device's count only lose their
         // label.
         for (int i = index; i < m_actualsList.Count; i++)
         {
            m_actualsList[i].Label = "";
         }
      }

      public override void CloseTab ()
      {
         Clear ();
         Hide ();
      }

      #region Private Methods
      /// <summary>
      /// Timer callback, run on a thread-pool thread. Without a device the tick does nothing.
      /// </summary>
      public override void DoTaskWork(Object stateInfo)
      {
         if (m_dataTab.Device != null)
         {
            m_dataTab.Device.DoWork();
         }
      }
      public override int Interval
      {
         get
         {
            // Zero without a device, which makes StartTask skip creating a timer.
            int interval = (m_dataTab.Device != null) ? m_dataTab.Device.Interval : 0;
            return interval;
         } 
      }
      private void ActualClick (object sender, EventArgs e)
      {
         try
         {
            if (m_dataTab.Device != null)
            {
               if (m_dataTab.Device.DeviceType == DeviceInterfaceLibrary.DeviceTypes.Manual)
               {
                  // Entry opens only when the generator is not communicating, or is generating,
                  // purging or purging in bypass, or a calibration is running.
                  if ( (ControLogForm.Generator.CommunicationEstablished == false) ||
                       (ControLogForm.Generator.IsGenerating  == true)             ||
                       (ControLogForm.Generator.IsPurging     == true)             ||
                       (ControLogForm.Generator.IsPurgingBypass == true)           ||
                       (ControLogForm.CalibrationInProgress   == true))
                  {
                     /////////////////////////////////////////////////////////////////
                     // Manual Mode so allow entry
                     /////////////////////////////////////////////////////////////////
                     C1NumericEdit    entryText  = sender as C1NumericEdit;
                     // The sender is taken to be a C1NumericEdit. Any other sender leaves
                     // entryText null, and the exception that follows is caught and logged below.
                     if (entryText.DropDownForm != null)
                     {
                        ParameterEntryDropDownForm dropDown = entryText.DropDownForm as ParameterEntryDropDownForm;
                        entryText.ReadOnly = false;
                        dropDown.OpenDropDown (entryText.Label.Text, null);
                     }
                  }
               }
            }
         }
         catch(Exception ex)
         {
            ControLogForm.StatusLog.ApplicationError(ex);
         }
      }

      private void ActualValidated (object sender, EventArgs e)
      {
         try
         {
            if (m_dataTab.Device != null)
            {
               if (m_dataTab.Device.DeviceType == DeviceInterfaceLibrary.DeviceTypes.Manual)
               {
                  C1DropDownControl dropDown = sender as C1DropDownControl;
                  ParameterEntryDropDownForm selectedData = dropDown.DropDownForm as ParameterEntryDropDownForm;
                  // Only an OK result is applied. Any other result leaves the device untouched.
                  if (selectedData.DialogResult == DialogResult.OK)
                  {
                     ManualDevice device = m_dataTab.Device as ManualDevice;
                     GeneratorInterfaceLibrary.DataItem     actual = device.GetActualValue(dropDown.Label.Text);
                     // The new item keeps the actual's name and data type, and takes the entered
                     // result and the system unit for that actual.
                     GeneratorInterfaceLibrary.DataItem     value  = new GeneratorInterfaceLibrary.DataItem (actual.Name, actual.DataType, selectedData.Result, ControLogForm.SystemUnits.GetUnit(actual));
                     device.SetEntryValue (value);
                     // Reset so that a later validation without a fresh OK does not write the same
                     // entry again.
                     selectedData.DialogResult = DialogResult.None;
                  }
               }
            }
         }
         catch (Exception ex)
         {
            ControLogForm.StatusLog.ApplicationError(ex);
         }
      }
      #endregion
      #endregion
   }
}
