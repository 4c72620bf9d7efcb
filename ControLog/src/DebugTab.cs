/*
 * Shows the raw traffic of one device in a log tab, with the device chosen in a combo box. LogData
 * only queues entries under m_lock. DoWork, given the device tabs, updates the combo box, picks
 * the device to show, clears the log when that choice changes, and then empties the queue. It
 * renders only entries for the chosen device while the tab is selected and drops all the others.
 * The constructor turns off backup saving, timestamps and status bar output, and keeps a history
 * of 100 entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1SuperTooltip;

namespace ControLog
{
    public class DebugTab : LogTab
    {
        /// <summary>
        /// An immutable record of one logged exchange, tagged with the device name used for
        /// filtering.
        /// </summary>
        private class LogEntry
        {
            public LogEntry(String device, String label, String data)
            {
                Device = device;

                Label = label;

                Data = data;
            }

            public String Device { get; private set; }

            public String Label { get; private set; }

            public String Data { get; private set; }
        }
        /// <summary>
        /// LogData fills this queue and DoWork empties it, always under m_lock.
        /// </summary>
        private Queue<LogEntry> m_entryBuffer;
        
        public DebugTab(ComboBox comboBox, C1DockingTab tabGroup, C1DockingTabPage page, C1SuperLabel log)
            :base(tabGroup, page, log)
        {
            m_entryBuffer = new Queue<LogEntry>();

            m_comboBox = comboBox;

            // Because m_lastSelection starts as "" and not null, the first DoWork that runs while
            // the tab is selected with a device chosen clears the log.
            m_lastSelection = "";
            m_currentSelection = null;

            SaveToBackupFile = false;

            KeepHistory = true;
            HistorySize = 100;

            ApplyTimeStamp = false;

            DisplayInStatusBar = false;
        }

        public void LogData(String device, String label, String data)
        {
            lock (m_lock)
            {
                m_entryBuffer.Enqueue(new LogEntry(device, label, data));
            }
        }

        public override bool DataNeedsToBeSaved
        {
            get
            {
                return false;
            }
        }

        private ComboBox m_comboBox;

        private String m_lastSelection;
        private String m_currentSelection;
        
        public void DoWork(List<DeviceParameterTab> devices)
        {
            lock (m_lock)
            {
                // This starts from the user's choice in the combo box and may be overridden by a
                // device that forces the console view.
                m_currentSelection = (String)m_comboBox.SelectedItem;

                List<String> names = new List<string>();

                foreach (DeviceParameterTab tab in devices)
                {
                    // Only devices that are connected or still establishing communication are
                    // listed.
                    if (tab.CommunicationEstablished || tab.EstablishingCommunicationTimer.IsRunning)
                    {
                        String name = tab.Device.Name;

                        // A device with its console enabled that is still connecting selects this
                        // tab and switches the view to itself; if several qualify, the last one in
                        // the list wins.
                        if (tab.ShowDeviceInterfaceConsole && tab.EstablishingCommunicationTimer.IsRunning)
                        {
                            Select();

                            m_currentSelection = name;
                        }

                        names.Add(name);

                        if (!m_comboBox.Items.Contains(name))
                        {
                            m_comboBox.Items.Add(name);
                        }
                    }
                }

                // Stale names are removed and the selection is changed only while the tab is
                // selected; otherwise names only build up.
                if (IsSelected)
                { 
                    List<String> obsolete = new List<string>();

                    foreach (String name in m_comboBox.Items)
                    {
                        if (!names.Contains(name))
                        {
                            obsolete.Add(name);
                        }
                    }

                    foreach (String name in obsolete)
                    {
                        // The current selection is kept even when its device is no longer listed.
                        if (m_currentSelection != name)
                        {
                            m_comboBox.Items.Remove(name);
                        }
                    }

                    // When nothing is chosen, the first listed device is chosen, if there is one.
                    if (m_currentSelection == null)
                    {
                        if (m_comboBox.Items.Count > 0)
                        {
                            m_comboBox.SelectedIndex = 0;

                            m_currentSelection = (String)m_comboBox.SelectedItem;
                        }
                    }
                    else
                    {
                        // This brings the combo box in line with a selection forced above, but
                        // only when that name is present.
                        if(m_comboBox.Items.Contains(m_currentSelection))
                        {
                            m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_currentSelection);
                        }
                    }

                    if (m_lastSelection != m_currentSelection)
                    {
                        Clear(false);
                    }

                    m_lastSelection = m_currentSelection;
                }

                // The queue is always emptied, so entries that are not shown now are discarded,
                // not kept for later.
                while (m_entryBuffer.Count > 0)
                {
                    LogEntry entry = m_entryBuffer.Dequeue();

                    if (IsSelected && m_currentSelection == entry.Device)
                    {
                        // The label is shown in bold, and the data is encoded by
                        // DeviceCommand.Encode and then passed through MakeHTMLFriendly before it
                        // is appended.
                        AddHTML("<b>" + entry.Label + "</b>" + MakeHTMLFriendly(DeviceInterfaceLibrary.DeviceCommand.Encode(entry.Data)));
                    }
                }
            }
        }
    }
}
