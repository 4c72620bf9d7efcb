using System;
using System.Collections.Generic;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    /// <summary>
    /// Defines a measurement data point
    /// </summary>
    public class DataPointItem
    {
        /// <summary>
        /// Both lists are kept and handed out as the same references the caller passed in, so the
        /// lock covers only the field reads, not changes made to the lists themselves.
        /// </summary>
        private List<DateTime> m_timeStamps;
        private List<DataItem> m_values;
        private Object m_lock = new Object();

        public DataPointItem(List<DateTime> timeStamps, List<DataItem> values)
        {
            lock (m_lock)
            {
                m_timeStamps = timeStamps;
                m_values = values;
            }
        }

        /// <summary>
        /// The time stamps of the point
        /// </summary>
        public List<DateTime> TimeStamps
        {
            get { lock (m_lock) { return m_timeStamps; } }
        }
        /// <summary>
        /// The amount of time the collection measurement took
        /// </summary>
        public TimeSpan TimeSpan
        {
            get
            {
                lock (m_lock)
                {
                    TimeSpan timeSpan = new TimeSpan();
                    if (m_timeStamps.Count > 1)
                    {
                        // First stamp minus last stamp; with zero or one stamp the span stays
                        // zero. Example: first 10:00:05, last 10:00:00 gives 00:00:05.
                        timeSpan = m_timeStamps[0] - m_timeStamps[m_timeStamps.Count - 1];
                    }
                    return timeSpan;
                }
            }
        }
        /// <summary>
        /// The individual data items in the point
        /// </summary>
        public List<DataItem> Values
        {
            get { lock (m_lock) { return m_values; } }
        }
    }
}
