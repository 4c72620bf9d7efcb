/*
 * Drives a two-pressure humidity generator over a serial port and turns its replies into typed
 * actuals, setpoints and uncertainty budgets. DoWork is called repeatedly. On each call it drains
 * available bytes into the pending reply, parses a completed reply with ProcessResponse, and
 * writes the next command. That command comes from the event queue (state changes, setpoint
 * prefixes, console text and start-up parameter queries) when it has entries, otherwise from the
 * rotating periodic poll queue. Data replies feed a HumidityEngine for derived quantities and wake
 * a background thread that rebuilds per-item uncertainty budgets under m_Ulock, taking m_lock as
 * well. Initialize must run before Open, DoWork and the accessors, because it builds every table,
 * queue and timer they use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Diagnostics;
using GeneratorInterfaceLibrary;
using System.Globalization;
using System.Threading;
using HumidityEngineLibrary;

namespace Generator3900Library
{
    public class Generator3900 : GeneratorInterface
    {
        /// <summary>
        /// DoWork waits at most this many milliseconds for m_lock. If the wait fails, that call
        /// does no serial work and only queues an overrun status.
        /// </summary>
        public const int LOCK_WAIT_MILLISECOND_TIMEOUT = 100;

        /// <summary>
        /// Six significant digits. SetSetpointValue formats each value with this and parses it
        /// back, so the stored setpoint equals the text the device receives.
        /// </summary>
        public const string NUMBER_FORMAT = "G6";

        /// <summary>
        /// These three codes are compared with field 10 of the data reply, which ProcessResponse
        /// stores in m_state.
        /// </summary>
        private const short PURGE = -1;
        private const short SHUTDOWN = 0;
        private const short GENERATE = 1;
        /// <summary>
        /// m_state starts at this value, so IsGenerating, IsPurging and IsShutdown all read false
        /// until the first data reply arrives.
        /// </summary>
        private const short INVALID = 20;

        private const String NAME = "3900";

        private const bool SUPPORTS_PURGE = true;
        private const bool SUPPORTS_PURGE_BYPASS = false;

        /// <summary>
        /// This is the number of consecutive polls needed before a probe counts as connected. It is
        /// also where the probe counters are capped.
        /// </summary>
        private const short PROBE_DETECTION_COUNT = 2;

        /// <summary>
        /// This marker is queued just ahead of the console text. It lets DoWork tell raw text from
        /// named commands, so it must never equal a real command string.
        /// </summary>
        private const string CONSOLE_MARKER = "<<Console Command>>";

        /// <summary>
        /// These names key the poll commands in m_commandTable. They are not setpoints and never
        /// appear in the data tables.
        /// </summary>
        private const string DATA = "Data";
        private const string SETPOINTS = "Setpoints";
        private const string ERROR_CODE = "Error Code";
        private const string MISCELLANEOUS_PARAMETERS = "Miscellaneous Parameters";
        private const string USER_PARAMETERS = "User Parameters";

        /// <summary>
        /// These names are the keys of the actuals, setpoint, command and uncertainty tables. They
        /// are also the item names callers pass to the public accessors, so changing one changes
        /// the API.
        /// </summary>
        private const string SATURATION_PRESSURE = "Saturation Pressure";
        private const string SATURATION_TEMPERATURE = "Saturation Temperature";
        private const string TEST_PRESSURE = "Test Pressure";
        private const string TEST_TEMPERATURE = "Test Temperature";
        private const string MASS_FLOW_RATE = "Mass Flow Rate";
        private const string SUPPLY_PRESSURE = "Supply Pressure";
        private const string PERCENT_RH = "%RH";
        private const string FROST_POINT = "Frost Point";
        private const string DEW_POINT = "Dew Point";
        private const string PPMv = "PPMv";
        private const string PPMw = "PPMw";
        private const string GRAINS_PER_POUND = "Grains/lb";
        private const string ENTHALPY = "Enthalpy";
        private const string SVP_TT = "SVP@Tt";
        private const string SVP_TD = "SVP@Td";
        private const string SVP_TS = "SVP@Ts";
        private const string F_TT_PT = "F@Tt,Pt";
        private const string F_TD_PT = "F@Td,Pt";
        private const string F_TS_PS = "F@Ts,Ps";
        private const string SPECIFIC_HUMIDITY = "Specific Humidity";
        private const string ABSOLUTE_HUMIDITY = "Absolute Humidity";
        private const string DRY_AIR_DENSITY = "Dry Air Density";
        private const string MOIST_AIR_DENSITY = "Moist Air Density";
        private const string WET_BULB_TEMPERATURE = "Wet Bulb Temperature";
        private const string MIXING_RATIO_BY_VOLUME = "Mixing Ratio by Volume";
        private const string MIXING_RATIO_BY_WEIGHT = "Mixing Ratio by Weight";
        private const string PERCENT_BY_VOLUME = "Percent by Volume";
        private const string PERCENT_BY_WEIGHT = "Percent by Weight";
        private const string VAPOR_MOLE_FRACTION = "Vapor Mole Fraction";
        private const string DRY_AIR_MOLE_FRACTION = "Dry Air Mole Fraction";

        /// <summary>
        /// These are the codes held in m_mode. The setpoint reply's field 10 is copied straight
        /// into m_mode, so these values must match the device's mode numbering. CurrentKnown maps
        /// each code to an item name.
        /// </summary>
        private static class HumidityDewPointMode
        {
            public const short FROST = 0;
            public const short DEW = 1;
            public const short PPMV = 2;
            public const short PPMW = 3;
            public const short RH = 4;
            public const short SATURATION = 5;
        }

        /// <summary>
        /// Initialize sets this. The miscellaneous and user parameter replies later overwrite
        /// MaxDewPoint, MaxSaturationPressure, MaxFlowRate and MaxTestPressure with device values.
        /// </summary>
        private Generator3900Configuration m_configuration;

        /// <summary>
        /// This is taken from the configuration in Initialize. Its NewLine is set to a carriage
        /// return there, so each WriteLine ends the command with CR.
        /// </summary>
        private SerialPort m_port;

        /// <summary>
        /// m_lock guards the tables, queues and state shared between DoWork, the background thread
        /// and callers. m_Ulock serialises uncertainty work. Both threads take m_Ulock before
        /// m_lock.
        /// </summary>
        private object m_lock, m_Ulock;
        /// <summary>
        /// These are the items that can be the known humidity quantity. Every one except saturation
        /// pressure gets its own computed uncertainty budget.
        /// </summary>
        private List<string> m_knownItemList;
        /// <summary>
        /// These are the actuals exposed through Actuals and invalidated when not generating.
        /// Saturation and test pressures and temperatures and flow are kept only in m_actualsTable.
        /// </summary>
        private List<DataItem> m_actualsList;
        /// <summary>
        /// Name lookup for every actual, including the five held outside m_actualsList.
        /// </summary>
        private Hashtable m_actualsTable;
        /// <summary>
        /// These are the five physical setpoints in a fixed order. CalculateUncertainty indexes its
        /// input values by this order, so reordering it changes which sensitivity coefficient each
        /// input gets.
        /// </summary>
        private List<DataItem> m_setpointList;
        /// <summary>
        /// Name lookup for every setpoint, including the humidity ones (%RH, frost, dew, PPMv,
        /// PPMw) that are not in m_setpointList.
        /// </summary>
        private Hashtable m_setpointTable;
        /// <summary>
        /// This is a two-pressure solution set up in Initialize with saturation pressure as known,
        /// psia and °C. CalculateUncertainty uses it for derivatives and perturbed engines.
        /// </summary>
        private HumidityEngineLibrary.Solution m_solution;
        /// <summary>
        /// This table holds both the input uncertainties, loaded from the matching pressure range,
        /// and the computed budgets for each known humidity item, all keyed by item name.
        /// </summary>
        private Hashtable m_uncertaintyTable;
        private List<string> m_knownUncertaintyList;
        /// <summary>
        /// The event resets itself after one wait. Several data replies that arrive before the
        /// background thread wakes therefore lead to a single recomputation.
        /// </summary>
        private AutoResetEvent m_gotActualDataEvent = new AutoResetEvent(false);

        /// <summary>
        /// This is the last value from the error-code poll, decoded by the Error property.
        /// </summary>
        private UInt16 m_errorCode;

        /// <summary>
        /// This is the device's pressure unit, used to read every reported pressure and to format
        /// pressure setpoints. It stays psia until a user parameter reply changes it.
        /// </summary>
        private HumidityEngineLibrary.Pressure.Unit m_pressureUnit;

        /// <summary>
        /// This is the active humidity control mode as a HumidityDewPointMode code. Both
        /// SetSetpointValue and setpoint replies write it.
        /// </summary>
        private Int16 m_mode;
        /// <summary>
        /// m_state is the latest reported run state and m_lastState its value before the latest
        /// reply. m_requestedState is what Generate, Purge or Shutdown last asked for, or what the
        /// device switched to by itself.
        /// </summary>
        private Int16 m_state, m_lastState, m_requestedState;

        /// <summary>
        /// These are true while a test probe is taken as connected. They make the test setpoints
        /// report invalid.
        /// </summary>
        private bool m_TtProbeDetected;
        private bool m_PtProbeDetected;
        private Int16 m_TtProbeDetectedCounter;
        private Int16 m_PtProbeDetectedCounter;

        /// <summary>
        /// Maps item names to command strings. It holds both poll queries and setpoint prefixes,
        /// and ProcessResponse compares the sent command against it to choose a parser.
        /// </summary>
        private Hashtable m_commandTable;
        /// <summary>
        /// Maps setpoint names to their command prefix ending in '='. DoWork appends the value when
        /// the command is sent.
        /// </summary>
        private Hashtable m_commandSetpointTable;
        /// <summary>
        /// This is the reverse of m_commandSetpointTable, from prefix to setpoint name.
        /// </summary>
        private Hashtable m_setpointCommandTable;
        /// <summary>
        /// This is the expected number of comma-separated fields per query. ProcessResponse throws
        /// when a reply has a different count.
        /// </summary>
        private Hashtable m_commandItemCount;
        /// <summary>
        /// These one-shot commands take priority over polling. Entries are removed only after their
        /// reply is processed, or when a console pair is sent.
        /// </summary>
        private Queue<string> m_eventCommandQueue;
        /// <summary>
        /// After each successful reply the command is put back on the tail, so the poll list cycles
        /// in its original order.
        /// </summary>
        private Queue<string> m_periodicCommandQueue;
        /// <summary>
        /// This holds one DoWorkStatus per processed reply or failure. The Status property drains
        /// it one entry at a time.
        /// </summary>
        private Queue<DoWorkStatus> m_statusQueue;
        /// <summary>
        /// These are probe connect and disconnect messages, drained one per read of Message.
        /// </summary>
        private Queue<string> m_messages;
        /// <summary>
        /// This is the queue the outstanding command came from, or null. DoWork uses it to dequeue
        /// and re-enqueue after the reply.
        /// </summary>
        private Queue<string> m_commandQueue;
        /// <summary>
        /// This is the command text awaiting a reply. An empty string means nothing is outstanding,
        /// and only then is a new command written.
        /// </summary>
        private string m_command;
        /// <summary>
        /// Reply characters build up here across DoWork calls until a line feed ends the reply.
        /// </summary>
        private string m_response;
        /// <summary>
        /// This is true only when the last character read was a line feed. Any later character
        /// clears it, so the reply is treated as still going on.
        /// </summary>
        private bool m_endFound;
        private bool m_isConsoleCommand;
        /// <summary>
        /// These two flags are linked by their property setters. Clearing either one also clears
        /// the other.
        /// </summary>
        private bool m_communicationEstablished;
        private bool m_connectionEstablished;
        /// <summary>
        /// This runs from the command write until the reply is processed. It is compared with
        /// m_responseTimeLimit to raise a timeout.
        /// </summary>
        private Stopwatch m_responseTimer;
        /// <summary>
        /// The configuration derives this from the port's read timeout in Initialize. It is the
        /// normal reply limit.
        /// </summary>
        private TimeSpan TIMEOUT_NORMAL;
        private TimeSpan TIMEOUT_SWITCH_MODE;
        /// <summary>
        /// This is the limit in force now. SendStateRequest switches it to TIMEOUT_SWITCH_MODE, and
        /// a data reply showing the requested state switches it back.
        /// </summary>
        private TimeSpan m_responseTimeLimit;
        /// <summary>
        /// Tracks time since entering generate or purge. m_pointTimer also restarts when a setpoint
        /// changes.
        /// </summary>
        private Stopwatch m_runTimer;
        private Stopwatch m_pointTimer;

        /// <summary>
        /// The constructor only creates the locks, the initial states and the background thread.
        /// Every table and queue is built later by Initialize.
        /// </summary>
        public Generator3900()
        {
            m_lock = new object();
            m_Ulock = new object();
            m_state = INVALID;
            m_lastState = m_requestedState = SHUTDOWN;
            m_pressureUnit = HumidityEngineLibrary.Pressure.Unit.psia;

            // The lowest-priority background thread only computes uncertainties after each data
            // reply, so the serial polling never waits on it.
            Thread backgroundThread = new Thread(this.DoWorkBackground);
            backgroundThread.Name = "3900 Background Thread";
            backgroundThread.Priority = ThreadPriority.Lowest;
            // As a background thread it does not keep the process alive, even though its loop
            // never ends.
            backgroundThread.IsBackground = true;
            backgroundThread.Start();
        }

        /// <summary>
        /// The finalizer disposes the port if Close was never called.
        /// </summary>
        ~Generator3900()
        {
            if (m_port != null)
            {
                m_port.Dispose();
            }
        }

        #region state properties

        /// <summary>
        /// Every state property reads false while m_connectionEstablished is false, whatever the
        /// device last reported. The Is, Was and Requested groups read m_state, m_lastState and
        /// m_requestedState respectively.
        /// </summary>
        public bool IsGenerating
        {
            get
            {
                lock (m_lock)
                {
                    return (m_connectionEstablished && (m_state == GENERATE));
                }
            }
        }

        public bool WasGenerating
        {
            get
            {
                lock (m_lock)
                {
                    return (m_connectionEstablished && (m_lastState == GENERATE));
                }
            }
        }

        public bool RequestedGenerating
        {
            get
            {
                lock (m_lock)
                {
                    return (m_connectionEstablished && (m_requestedState == GENERATE));
                }
            }
        }

        public bool IsPurging
        {
            get
            {
                lock (m_lock)
                {
                    return (m_connectionEstablished && (m_state == PURGE));
                }
            }
        }

        public bool WasPurging
        {
            get
            {
                lock (m_lock)
                {
                    return (m_connectionEstablished && (m_lastState == PURGE));
                }
            }
        }

        public bool RequestedPurging
        {
            get
            {
                lock (m_lock)
                {
                    return (m_connectionEstablished && (m_requestedState == PURGE));
                }
            }
        }

        /// <summary>
        /// Purge bypass is never available on this generator, so all three bypass properties always
        /// return false.
        /// </summary>
        public bool IsPurgingBypass
        {
            get
            {
                lock (m_lock)
                {
                    return (false);
                }
            }
        }

        public bool WasPurgingBypass
        {
            get
            {
                lock (m_lock)
                {
                    return (false);
                }
            }
        }

        public bool RequestedPurgingBypass
        {
            get
            {
                lock (m_lock)
                {
                    return (false);
                }
            }
        }

        public bool IsShutdown
        {
            get
            {
                lock (m_lock)
                {
                    return (m_connectionEstablished && (m_state == SHUTDOWN));
                }
            }
        }

        public bool WasShutdown
        {
            get
            {
                lock (m_lock)
                {
                    return (m_connectionEstablished && (m_lastState == SHUTDOWN));
                }
            }
        }

        public bool RequestedShutdown
        {
            get
            {
                lock (m_lock)
                {
                    return (m_connectionEstablished && (m_requestedState == SHUTDOWN));
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// The marker and the text are queued together under m_lock, so DoWork always finds them
        /// adjacent. Its reply keeps CR and LF and is reported with the console flag set.
        /// </summary>
        public void SendConsoleCommand(string command)
        {
            lock (m_lock)
            {
                m_eventCommandQueue.Enqueue(CONSOLE_MARKER);
                m_eventCommandQueue.Enqueue(command);
            }
        }

        /// <summary>
        /// The loop never ends. Each wake runs one full uncertainty pass, and any exception inside
        /// it is caught within CalculateUncertainty.
        /// </summary>
        private void DoWorkBackground()
        {
            while (true)
            {
                m_gotActualDataEvent.WaitOne();

                this.CalculateUncertainty();
            }
        }

        /// <summary>
        /// The same state command is not queued twice. The longer mode-switch timeout applies until
        /// the data reply shows the requested state.
        /// </summary>
        private void SendStateRequest(string command)
        {
            if (!m_eventCommandQueue.Contains(command))
            {
                m_eventCommandQueue.Enqueue(command);
                m_responseTimeLimit = TIMEOUT_SWITCH_MODE;
            }
        }

        /// <summary>
        /// This parses one complete reply for the command that was sent and dispatches on the
        /// command string. It runs on the DoWork thread while m_lock is held. A wrong field count
        /// or an unparsable number throws, and DoWork catches this and reports it as a failed
        /// status.
        /// </summary>
        private void ProcessResponse(string command, string receivedString)
        {
            // Commas split the data, setpoint and single-value replies. The two parameter replies
            // are split again further down by their own letters.
            string[] items = receivedString.Split(',');

            // See if the response has the correct number of items
            if (  m_commandItemCount.ContainsKey(command)
               && (items.GetLength(0) != (Int32)m_commandItemCount[command]))
            {
                throw new Exception("Incorrect item total returned for \"" + command + "\" command");
            }

            // Store the last state
            m_lastState = m_state;

            // The data reply has eleven fields: 0 frost, 1 dew, 2 PPMv, 3 PPMw, 4 %RH, 5
            // saturation pressure, 6 saturation temperature, 7 test pressure, 8 test temperature,
            // 9 flow, 10 state. No other reply changes m_state, so m_lastState now holds the state
            // from the previous data reply.
            if (command == (string)m_commandTable[DATA])
            {
                // Field 10 of the data reply is the run state: -1 purge, 0 shutdown, 1 generate.
                m_state = Convert.ToInt16(items[10]);
                // While a state request is pending, the long timeout stays in force until the
                // device reports the requested state. When no request is pending, a state change
                // made at the device itself becomes the requested state, so the Requested
                // properties follow the front panel.
                if (m_responseTimeLimit != TIMEOUT_NORMAL)
                {
                    if (m_state == m_requestedState)
                    {
                        m_responseTimeLimit = TIMEOUT_NORMAL;
                    }
                }
                else if (m_state != m_requestedState)
                {
                    m_requestedState = m_state;
                }

                ((DataItem)m_actualsTable[SATURATION_PRESSURE]).SetValue(
                    Convert.ToDouble(items[05], NumberFormatInfo.InvariantInfo), 
                    HumidityEngineLibrary.Pressure.UnitToString(m_pressureUnit));
                ((DataItem)m_actualsTable[SATURATION_TEMPERATURE]).SetValue(Convert.ToDouble(items[06], NumberFormatInfo.InvariantInfo), "°C");
                ((DataItem)m_actualsTable[TEST_PRESSURE]).SetValue(Convert.ToDouble(items[07], NumberFormatInfo.InvariantInfo), HumidityEngineLibrary.Pressure.UnitToString(m_pressureUnit));
                ((DataItem)m_actualsTable[TEST_TEMPERATURE]).SetValue(Convert.ToDouble(items[08], NumberFormatInfo.InvariantInfo), "°C");
                ((DataItem)m_actualsTable[MASS_FLOW_RATE]).SetValue(Convert.ToDouble(items[09], NumberFormatInfo.InvariantInfo), "l/m");

                // The run and point timers restart on entering generate or purge and freeze on
                // leaving them. They are left alone while the state is unchanged.
                if (m_lastState != m_state)
                {
                    if ((m_state == GENERATE) || (m_state == PURGE))
                    {
                        m_runTimer.Reset();
                        m_runTimer.Start();
                        m_pointTimer.Reset();
                        m_pointTimer.Start();
                    }
                    else
                    {
                        m_runTimer.Stop();
                        m_pointTimer.Stop();
                    }
                }

                // IsGenerating takes m_lock again on this thread, which already holds it from
                // DoWork. Monitor locks are re-entrant, so this does not block. IsGenerating also
                // needs m_connectionEstablished, so before the connection is marked established
                // the derived actuals are invalidated even while the device generates.
                if (this.IsGenerating)
                {
                    ((DataItem)m_actualsTable[FROST_POINT]).SetValue(
                        Convert.ToDouble(items[0], NumberFormatInfo.InvariantInfo), "°C");

                    ((DataItem)m_actualsTable[DEW_POINT]).SetValue(
                        Convert.ToDouble(items[1], NumberFormatInfo.InvariantInfo), "°C");

                    // Above the configured maximum frost point the frost point reading is replaced
                    // by the dew point, so both items show the same temperature.
                    if (((DataItem)m_actualsTable[FROST_POINT]).TemperatureValue() > m_configuration.MaxFrostPoint)
                    {
                        ((DataItem)m_actualsTable[FROST_POINT]).SetValue(((DataItem)m_actualsTable[DEW_POINT]).TemperatureValue());
                    }

                    ((DataItem)m_actualsTable[PPMv]).SetValue(Convert.ToDouble(items[2], NumberFormatInfo.InvariantInfo));
                    ((DataItem)m_actualsTable[PPMw]).SetValue(Convert.ToDouble(items[03], NumberFormatInfo.InvariantInfo));
                    ((DataItem)m_actualsTable[PERCENT_RH]).SetValue(Convert.ToDouble(items[04], NumberFormatInfo.InvariantInfo));
                    // The engine inputs are the four values stored a few lines above from this
                    // same reply, so every derived item matches this reading.
                    HumidityEngineLibrary.Temperature saturationTemperature =  ((DataItem)m_actualsTable[SATURATION_TEMPERATURE]).TemperatureValue();
                    HumidityEngineLibrary.Temperature testTemperature = ((DataItem)m_actualsTable[TEST_TEMPERATURE]).TemperatureValue();
                    HumidityEngineLibrary.Pressure saturationPressure = ((DataItem)m_actualsTable[SATURATION_PRESSURE]).PressureValue();
                    HumidityEngineLibrary.Pressure testPressure = ((DataItem)m_actualsTable[TEST_PRESSURE]).PressureValue();

                    // The derived quantities are computed locally from the four measured pressures
                    // and temperatures. The final argument is the saturator efficiency, taken as
                    // exactly 1 here.
                    HumidityEngineLibrary.HumidityEngine engine = HumidityEngine.CreateGivenTwoTemperatureTwoPressure(saturationTemperature, saturationPressure, testTemperature, testPressure, 1.0);
                    ((DataItem)m_actualsTable[GRAINS_PER_POUND]).SetValue(engine.GetGrainsPerPound().Value());
                    ((DataItem)m_actualsTable[ENTHALPY]).SetValue(engine.GetEnthalpy());

                    // Each SaturationVaporPressure result provides an ideal vapour pressure and an
                    // enhancement factor. The test-side result fills the SVP@Tt and F@Tt,Pt items.
                    HumidityEngineLibrary.SaturationVaporPressure testVaporPressure = engine.GetTestVaporPressure();
                    ((DataItem)m_actualsTable[SVP_TT]).SetValue(testVaporPressure.IdealVaporPressure());
                    ((DataItem)m_actualsTable[F_TT_PT]).SetValue(testVaporPressure.EnhancementFactor());

                    HumidityEngineLibrary.SaturationVaporPressure frostDewVaporPressure = engine.GetFrostVaporPressure();
                    // When the frost-point vapour pressure is not valid, the dew-point one is
                    // used, so the SVP@Td and F@Td,Pt items are always filled while generating.
                    if (!frostDewVaporPressure.IsValid())
                    {
                        frostDewVaporPressure = engine.GetDewVaporPressure();
                    }

                    ((DataItem)m_actualsTable[SVP_TD]).SetValue(frostDewVaporPressure.IdealVaporPressure());
                    ((DataItem)m_actualsTable[F_TD_PT]).SetValue(frostDewVaporPressure.EnhancementFactor());

                    // The saturator-side result fills the SVP@Ts and F@Ts,Ps items. The later
                    // items are single values from the same engine.
                    HumidityEngineLibrary.SaturationVaporPressure saturatorVaporPressure = engine.GetSaturatorVaporPressure();
                    ((DataItem)m_actualsTable[SVP_TS]).SetValue(saturatorVaporPressure.IdealVaporPressure());
                    ((DataItem)m_actualsTable[F_TS_PS]).SetValue(saturatorVaporPressure.EnhancementFactor());
                    ((DataItem)m_actualsTable[SPECIFIC_HUMIDITY]).SetValue(engine.GetSpecificHumidity().Value());
                    ((DataItem)m_actualsTable[ABSOLUTE_HUMIDITY]).SetValue(engine.GetAbsoluteHumidity().Value());
                    ((DataItem)m_actualsTable[DRY_AIR_DENSITY]).SetValue(engine.GetDryAirDensity().Value());
                    ((DataItem)m_actualsTable[MOIST_AIR_DENSITY]).SetValue(engine.GetMoistAirDensity().Value());
                    ((DataItem)m_actualsTable[WET_BULB_TEMPERATURE]).SetValue(engine.GetWetBulbTemperature().Value());
                    ((DataItem)m_actualsTable[MIXING_RATIO_BY_VOLUME]).SetValue(engine.GetMixingRatioByVolume().Value());
                    ((DataItem)m_actualsTable[MIXING_RATIO_BY_WEIGHT]).SetValue(engine.GetMixingRatioByWeight().Value());
                    ((DataItem)m_actualsTable[PERCENT_BY_VOLUME]).SetValue(engine.GetPercentByVolume().Value());
                    ((DataItem)m_actualsTable[PERCENT_BY_WEIGHT]).SetValue(engine.GetPercentByWeight().Value());
                    ((DataItem)m_actualsTable[VAPOR_MOLE_FRACTION]).SetValue(engine.GetVaporMoleFraction().Value());
                    ((DataItem)m_actualsTable[DRY_AIR_MOLE_FRACTION]).SetValue(engine.GetDryAirMoleFraction().Value());
                }
                else
                {
                    // When not generating, every listed actual is invalidated except supply
                    // pressure, which comes from its own poll. Saturation and test pressures and
                    // temperatures and flow are held only in the table, not the list, so they stay
                    // valid.
                    foreach (DataItem actual in m_actualsList)
                    {
                        if (actual.Name != SUPPLY_PRESSURE)
                        {
                            actual.SetInvalid();
                        }
                    }
                }

                // This wakes the background thread to recompute uncertainties after each data
                // reply.
                m_gotActualDataEvent.Set();
            }
            else if (command == (string)m_commandTable[SETPOINTS])
            {
                // This is set when a humidity setpoint for the active mode is still queued to be
                // sent. m_mode then keeps the locally chosen mode instead of taking field 10 from
                // a reply that predates the change.
                bool manualSetpointModeFlag = false;
                // This is set when a device value differs from the stored setpoint in a way that
                // counts as a new point. It restarts the point timer at the end of the setpoint
                // branch.
                bool setValueFlag = false;

                // Grab the values
                // Save the frost point value if it isn't being set and talked to
                if (!m_eventCommandQueue.Contains((string)m_commandTable[FROST_POINT]) && !m_eventCommandQueue.Contains((string)m_commandTable[DEW_POINT]))
                {
                    // The setpoint reply uses the same field positions as the data reply: 0 frost,
                    // 1 dew, 2 PPMv, 3 PPMw, 4 %RH, 5 Ps, 6 Ts, 7 Pt, 8 Tt, 9 flow, 10 mode. Frost
                    // and dew are skipped together while either set command is still queued.
                    HumidityEngineLibrary.Temperature newtemp = new HumidityEngineLibrary.Temperature(Convert.ToDouble(items[0], NumberFormatInfo.InvariantInfo), Temperature.Unit.C);

                    // A device value that differs from the stored setpoint for the active mode
                    // means the point changed. The point timer is restarted below.
                    if (
                        (m_mode == HumidityDewPointMode.FROST) &&
                        ((DataItem)m_setpointTable[FROST_POINT]).TemperatureValue().Celsius() != newtemp.Celsius())
                    {
                        setValueFlag = true;
                    }

                    // Within this branch the dew point setpoint is always overwritten from field
                    // 1, whatever the mode.
                    HumidityEngineLibrary.Temperature newDewTemp = new HumidityEngineLibrary.Temperature(Convert.ToDouble(items[1], NumberFormatInfo.InvariantInfo), Temperature.Unit.C);

                    if (
                        (m_mode == HumidityDewPointMode.DEW) &&
                        ((DataItem)m_setpointTable[DEW_POINT]).TemperatureValue().Celsius() != newDewTemp.Celsius()
                        )
                    {
                        setValueFlag = true;
                    }

                    ((DataItem)m_setpointTable[DEW_POINT]).SetValue(newDewTemp);

                    // Above the maximum frost point the frost slot holds a dew point item, with
                    // the clamped frost point as its corresponding value. This mirrors
                    // LimitSetpointValue.
                    if (newtemp.Celsius() > m_configuration.MaxFrostPoint.Celsius())
                    {
                        // A new item replaces the table entry, so a later read of the Frost Point
                        // setpoint returns this dew point item with the clamped frost point
                        // attached, the same shape LimitSetpointValue builds.
                        m_setpointTable[FROST_POINT] = new DataItem(DEW_POINT, newDewTemp);
                        ((DataItem)m_setpointTable[FROST_POINT]).CorrespondingValue = new DataItem(FROST_POINT, m_configuration.MaxFrostPoint);
                    }
                    else
                    {
                        // At or below the maximum, the slot is rebuilt as a plain frost point item
                        // and any corresponding value from an earlier reply is dropped.
                        m_setpointTable[FROST_POINT] = new DataItem(FROST_POINT, newtemp);
                        ((DataItem)m_setpointTable[FROST_POINT]).CorrespondingValue = null;
                    }
                }
                else if (m_mode == HumidityDewPointMode.FROST || m_mode == HumidityDewPointMode.DEW)
                {
                    // The reply's frost or dew values are stale while the command is queued.
                    // Flagging the mode keeps field 10 from switching m_mode away from the choice
                    // just made.
                    manualSetpointModeFlag = true;
                }

                // The remaining humidity fields follow the same pattern. Each is skipped while its
                // own set command is queued. Otherwise it counts as a change only in its own mode,
                // and is then stored.
                if (!m_eventCommandQueue.Contains((string)m_commandTable[PPMv]))
                {
                    double value = Convert.ToDouble(items[2], NumberFormatInfo.InvariantInfo);
                    if (
                        (m_mode == HumidityDewPointMode.PPMV) &&
                        ((DataItem)m_setpointTable[PPMv]).DoubleValue() != value
                        )
                    {
                        setValueFlag = true;
                    }
                    ((DataItem)m_setpointTable[PPMv]).SetValue(value);
                }
                else if (m_mode == HumidityDewPointMode.PPMV)
                {
                    manualSetpointModeFlag = true;
                }

                if (!m_eventCommandQueue.Contains((string)m_commandTable[PPMw]))
                {
                    double value = Convert.ToDouble(items[3], NumberFormatInfo.InvariantInfo);
                    if (
                        (m_mode == HumidityDewPointMode.PPMW) &&
                        ((DataItem)m_setpointTable[PPMw]).DoubleValue() != value
                        )
                    {
                        setValueFlag = true;
                    }
                    ((DataItem)m_setpointTable[PPMw]).SetValue(value);
                }
                else if (m_mode == HumidityDewPointMode.PPMW)
                {
                    manualSetpointModeFlag = true;
                }

                if (!m_eventCommandQueue.Contains((string)m_commandTable[PERCENT_RH]))
                {
                    double value = Convert.ToDouble(items[4], NumberFormatInfo.InvariantInfo);

                    if (
                        (m_mode == HumidityDewPointMode.RH) &&
                        ((DataItem)m_setpointTable[PERCENT_RH]).DoubleValue() != value
                        )
                    {
                        setValueFlag = true;
                    }

                    ((DataItem)m_setpointTable[PERCENT_RH]).SetValue(value);
                }
                else if (m_mode == HumidityDewPointMode.RH)
                {
                    manualSetpointModeFlag = true;
                }

                // The saturation pressure is read in m_pressureUnit and compared in pascals, so
                // the stored and received values match when they are the same pressure expressed
                // in different units.
                if (!m_eventCommandQueue.Contains((string)m_commandTable[SATURATION_PRESSURE]))
                {
                    HumidityEngineLibrary.Pressure value = new HumidityEngineLibrary.Pressure(Convert.ToDouble(items[5], NumberFormatInfo.InvariantInfo), m_pressureUnit);
                    if (
                        (m_mode == HumidityDewPointMode.SATURATION) &&
                        ((DataItem)m_setpointTable[SATURATION_PRESSURE]).PressureValue().Pa() != value.Pa()
                        )
                    {
                        setValueFlag = true;
                    }
                    ((DataItem)m_setpointTable[SATURATION_PRESSURE]).SetValue(value);
                }
                else if (m_mode == HumidityDewPointMode.SATURATION)
                {
                    manualSetpointModeFlag = true;
                }

                // Saturation temperature counts as a change in saturation mode, like saturation
                // pressure. There is no manual-mode branch here, because the pressure check above
                // already covers that mode.
                if (!m_eventCommandQueue.Contains((string)m_commandTable[SATURATION_TEMPERATURE]))
                {
                    HumidityEngineLibrary.Temperature value = new HumidityEngineLibrary.Temperature(Convert.ToDouble(items[6], NumberFormatInfo.InvariantInfo), Temperature.Unit.C);
                    if (
                        (m_mode == HumidityDewPointMode.SATURATION) &&
                        ((DataItem)m_setpointTable[SATURATION_TEMPERATURE]).TemperatureValue().Celsius() != value.Celsius()
                        )
                    {
                        setValueFlag = true;
                    }
                    ((DataItem)m_setpointTable[SATURATION_TEMPERATURE]).SetValue(value);
                }

                // Test pressure and temperature setpoints are stored without change detection.
                // DetectTestPressureProbe and DetectTestTemperatureProbe compare them with the
                // actuals just below.
                if (!m_eventCommandQueue.Contains((string)m_commandTable[TEST_PRESSURE]))
                {
                    ((DataItem)m_setpointTable[TEST_PRESSURE]).SetValue(
                        Convert.ToDouble(items[7], NumberFormatInfo.InvariantInfo), HumidityEngineLibrary.Pressure.UnitToString(m_pressureUnit));
                }

                if (!m_eventCommandQueue.Contains((string)m_commandTable[TEST_TEMPERATURE]))
                {
                    ((DataItem)m_setpointTable[TEST_TEMPERATURE]).SetValue(Convert.ToDouble(items[8], NumberFormatInfo.InvariantInfo), "°C");
                }

                if (!m_eventCommandQueue.Contains((string)m_commandTable[MASS_FLOW_RATE]))
                {
                    // Flow is compared in litres per minute. Example: a stored 2.0 and a reply of
                    // 2.5 sets setValueFlag whatever m_mode is.
                    FlowRate value = new FlowRate(Convert.ToDouble(items[9], NumberFormatInfo.InvariantInfo), FlowRate.Unit.l_m);
                    // A flow change restarts the point timer in any mode, unlike the humidity
                    // setpoints, which count only for the active mode.
                    if (((DataItem)m_setpointTable[MASS_FLOW_RATE]).FlowRateValue().LitersPerMinute != value.LitersPerMinute)
                    {
                        setValueFlag = true;
                    }
                    ((DataItem)m_setpointTable[MASS_FLOW_RATE]).SetValue(value);
                }

                // Probe detection needs this poll's test setpoints and the latest data reply's
                // test actuals, so it runs after both are stored.
                DetectTestPressureProbe();
                DetectTestTemperatureProbe();

                if (!manualSetpointModeFlag)
                {
                    // Field 10 uses the HumidityDewPointMode codes, so a mode change made at the
                    // device shows up in CurrentKnown and in Setpoints.
                    m_mode = Convert.ToInt16(items[10]);
                }

                if (setValueFlag)
                {
                    // Reset stops and zeroes the timer, and Start then counts the new point from
                    // zero.
                    m_pointTimer.Reset();
                    m_pointTimer.Start();
                }
            }
            else if (command == (string)m_commandTable[SUPPLY_PRESSURE])
            {
                ((DataItem)m_actualsTable[SUPPLY_PRESSURE]).SetValue(
                    Convert.ToDouble(items[0], NumberFormatInfo.InvariantInfo), HumidityEngineLibrary.Pressure.UnitToString(m_pressureUnit));
            }
            else if (command == (string)m_commandTable[ERROR_CODE])
            {
                // Convert.ToUInt16 throws on text that is not a number in 0–65535. DoWork reports
                // that throw as a failed status.
                m_errorCode = Convert.ToUInt16(items[0]);
            }
            else if (command == (string)m_commandTable[MISCELLANEOUS_PARAMETERS])
            {
                // This reply is one line of "M... P( n ) value" fields. Splitting on 'M' leaves
                // each field, with its "P( n )" label, at index n+1. For example, items[15] holds
                // P( 14 ).
                items = receivedString.Split('M');

                // P( 1 ) of the miscellaneous reply is the maximum dew point in °C. P( 2 ) is
                // stored as the maximum saturation pressure, always in psia, regardless of
                // m_pressureUnit.
                double value = Convert.ToDouble(items[2].Replace("P( 1 )", "").TrimStart(' '), NumberFormatInfo.InvariantInfo);
                m_configuration.MaxDewPoint = new HumidityEngineLibrary.Temperature(value, Temperature.Unit.C);

                value = Convert.ToDouble(items[3].Replace("P( 2 )", "").TrimStart(' '), NumberFormatInfo.InvariantInfo);
                m_configuration.MaxSaturationPressure = new HumidityEngineLibrary.Pressure(value, HumidityEngineLibrary.Pressure.Unit.psia);

                // P( 14 ) is the maximum flow rate in litres per minute.
                value = Convert.ToDouble(items[15].Replace("P( 14 )", "").TrimStart(' '), NumberFormatInfo.InvariantInfo);
                // A zero or negative value from the device would leave no usable flow range, so 5
                // l/m is used instead.
                if (value <= 0)
                {
                    value = 5.0; // Default max flow rate
                }
                m_configuration.MaxFlowRate = new FlowRate(value, FlowRate.Unit.l_m);
            }
            else if (command == (string)m_commandTable[USER_PARAMETERS])
            {
                // Fields are indexed as in the miscellaneous reply, but split on 'U'. Field P( n )
                // is at index n+1.
                items = receivedString.Split('U');

                // A user parameter reply is split on 'U'. P( 0 ), the first field, sits at index
                // 1.
                double value = Convert.ToDouble(items[1].Replace("P( 0 )", "").TrimStart(' '), NumberFormatInfo.InvariantInfo);
                HumidityEngineLibrary.WithRespectTo respectTo = HumidityEngineLibrary.WithRespectTo.water;
                // P( 0 ) equal to 1 selects ice. Any other value selects water. The phase is set
                // on the engine globally, not per instance.
                if (value == 1.0)
                    respectTo = HumidityEngineLibrary.WithRespectTo.ice;
                HumidityEngineLibrary.HumidityEngine.SetPhase(respectTo);

                value = Convert.ToDouble(items[2].Replace("P( 1 )", "").TrimStart(' '), NumberFormatInfo.InvariantInfo);
                // P( 1 ) selects the pressure unit used for all later readings and setpoint
                // commands. A value other than 0, 1 or 2 keeps the current unit.
                if (value == 0.0)
                {
                    m_pressureUnit = Pressure.Unit.psia;
                }
                else if (value == 1.0)
                {
                    m_pressureUnit = Pressure.Unit.kPa;
                }
                else if (value == 2.0)
                {
                    m_pressureUnit = Pressure.Unit.bar;
                }

                value = Convert.ToDouble(items[6].Replace("P( 5 )", "").TrimStart(' '), NumberFormatInfo.InvariantInfo);
                // P( 5 ) is the carrier gas molecular weight, shared by every quantity that
                // depends on it.
                HumidityEngineLibrary.MixingRatioByWeight.SetCarrierGasMolecularWeight(value);
                HumidityEngineLibrary.SpecificHumidity.SetCarrierGasMolecularWeight(value);
                HumidityEngineLibrary.DryAirDensity.SetCarrierGasMolecularWeight(value);
                HumidityEngineLibrary.MoistAirDensity.SetCarrierGasMolecularWeight(value);

                // P( 7 ) becomes the maximum test pressure, stored in psia.
                value = Convert.ToDouble(items[8].Replace("P( 7 )", "").TrimStart(' '), NumberFormatInfo.InvariantInfo);

                m_configuration.MaxTestPressure = new HumidityEngineLibrary.Pressure(value, HumidityEngineLibrary.Pressure.Unit.psia);
            }
        }

        /// <summary>
        /// A test pressure transducer counts as connected when the actual differs from the
        /// setpoint. The counter gives hysteresis: two differing polls in a row are needed to
        /// report it as connected, and matching polls count back down to 0 to report it as
        /// disconnected. The counter is capped at 2 and floored at 0, so a change back needs at
        /// most two polls. A message is queued only on a transition.
        /// </summary>
        private void DetectTestPressureProbe()
        {
            DataItem setPt = m_setpointTable[TEST_PRESSURE] as DataItem;
            DataItem actPt = m_actualsTable[TEST_PRESSURE] as DataItem;

            // Exact equality in psi is required. Any difference between the test pressure setpoint
            // and the actual, however small, counts toward detection.
            if (setPt.PressureValue().Psi() != actPt.PressureValue().Psi())
            {
                if (++m_PtProbeDetectedCounter >= PROBE_DETECTION_COUNT)
                {
                    if (!m_PtProbeDetected)
                    {
                        m_messages.Enqueue("3900 Test Pressure transducer is connected");
                    }

                    m_PtProbeDetected = true;
                    m_PtProbeDetectedCounter = PROBE_DETECTION_COUNT;
                }
            }
            else if (--m_PtProbeDetectedCounter <= 0)
            {
                // Example: starting at the initial counter of 2, one matching poll leaves 1 with
                // no change. A second matching poll reaches 0 and queues the disconnected message
                // once.
                if (m_PtProbeDetected)
                {
                    m_messages.Enqueue("3900 Test Pressure transducer is disconnected");
                }

                m_PtProbeDetected = false;
                m_PtProbeDetectedCounter = 0;
            }
        }

        /// <summary>
        /// This is the same hysteresis as for test pressure, applied to the test temperature probe.
        /// </summary>
        private void DetectTestTemperatureProbe()
        {
            DataItem setTt = m_setpointTable[TEST_TEMPERATURE] as DataItem;
            DataItem actTt = m_actualsTable[TEST_TEMPERATURE] as DataItem;

            // Exact equality in °C is required, as with pressure. Example: setpoint 23.0 and
            // actual 23.4 on two polls in a row marks the probe connected.
            if (setTt.TemperatureValue().Celsius() != actTt.TemperatureValue().Celsius())
            {
                if (++m_TtProbeDetectedCounter >= PROBE_DETECTION_COUNT)
                {
                    if (!m_TtProbeDetected)
                    {
                        m_messages.Enqueue("3900 Test Temperature probe is connected");
                    }

                    m_TtProbeDetected = true;
                    m_TtProbeDetectedCounter = PROBE_DETECTION_COUNT;
                }
            }
            else if (--m_TtProbeDetectedCounter <= 0)
            {
                if (m_TtProbeDetected)
                {
                    m_messages.Enqueue("3900 Test Temperature probe is disconnected");
                }

                m_TtProbeDetected = false;
                m_TtProbeDetectedCounter = 0;
            }
        }

        /// <summary>
        /// This runs on the background thread after each data reply. It uses m_Ulock and then
        /// m_lock through GetActualValue, which is the same order Initialize uses.
        /// </summary>
        private void CalculateUncertainty()
        {
            List<Uncertainty> weightedUncertaintyList;
            List<double> values;
            Hashtable valuesTable;

            // While this lock is held, Initialize cannot rebuild the tables and
            // LoadDefaultUncertainty cannot replace the ranges, because both take m_Ulock first.
            lock (m_Ulock)
            {
                try
                {
                    // The known uncertainties are replaced with the set for the range containing
                    // the current saturation pressure, so crossing 50 psia switches the saturation
                    // pressure accuracy.
                    UpdateKnownUncertaintyValues(((DataItem)m_actualsTable[SATURATION_PRESSURE]).PressureValue());

                    //Humidity Uncertainty
                    if (this.IsGenerating)
                    {
                        // Make a List of the weighted uncertainty (u / sensitivity coefficients) and the double value of the (X values)
                        weightedUncertaintyList = new List<Uncertainty>();
                        // Input values go into values, and their matching input uncertainties into
                        // weightedUncertaintyList, at the same index. CalculateHumidityDerivative
                        // relies on that alignment.
                        values = new List<double>();

                        // Make an Hashtable for inputs to combined expanded uncertainty
                        valuesTable = new Hashtable();

                        // The order of values follows the setpoint list without flow: Ps, Ts, Pt,
                        // Tt. Then saturator efficiency is added at index 4. The derivative and
                        // engine calls below rely on these indices.
                        foreach (DataItem setpoint in m_setpointList)
                        {
                            // Flow is left out by name. Only the two pressures and two
                            // temperatures feed the humidity engine.
                            if (!setpoint.Name.Contains("Flow"))
                            {
                                double value = double.NaN;
                                switch (setpoint.DataType)
                                {
                                    case DataItem.Type.Temperature:
                                        // Temperatures and pressures are converted to the
                                        // solution's units, which Initialize sets to °C and psia,
                                        // before being used as engine inputs.
                                        value = GetActualValue(setpoint.Name).TemperatureValue().Value(m_solution.GetTemperatureUnit());
                                        break;
                                    case DataItem.Type.Pressure:
                                        value = GetActualValue(setpoint.Name).PressureValue().Value(m_solution.GetPressureUnit());
                                        break;
                                    default:
                                        throw new System.ArgumentException("Invalid uncertainty type");
                                }
                                // valuesTable keys the same values by name, for uncertainty
                                // components whose size depends on the operating point.
                                valuesTable.Add(setpoint.Name, value);
                                values.Add(value);
                                // This lookup returns the input's own uncertainty entry, which
                                // UpdateKnownUncertaintyValues just loaded, or an empty one if
                                // there is none.
                                weightedUncertaintyList.Add(this.GetUncertainty(setpoint.Name));
                            }
                        }

                        // Add saturator efficiency value
                        values.Add(1.0);

                        foreach (string humidityItem in m_knownItemList)
                        {
                            // Saturation pressure is the known input, and its table entry holds
                            // the input uncertainty loaded from the range. It therefore gets no
                            // computed budget of its own.
                            if (humidityItem != SATURATION_PRESSURE)
                            {
                                // changedItem is passed by reference to CalculateHumidityValue
                                // below, and its result is not used afterwards.
                                Uncertainty newUncertainty = new Uncertainty();
                                HumidityObject changedItem = null;

                                // Vapour pressure uncertainty is switched off, so the sensitivity
                                // coefficients are taken at nominal values.
                                HumidityEngineLibrary.SaturationVaporPressure.ApplyNoUncertainties();

                                // The new budget is keyed by the humidity item name and replaces
                                // the old entry only once it is complete.
                                newUncertainty.name = humidityItem;

                                if (!this.GetActualValue(humidityItem).Valid)
                                {
                                    // An invalid actual gets a single default entry instead of a
                                    // computed budget.
                                    newUncertainty.Add(new UncertaintyDataItem());
                                }
                                else
                                {
                                    // Each pass takes one input (0 Ps, 1 Ts, 2 Pt, 3 Tt) and adds
                                    // its components scaled by the humidity item's sensitivity to
                                    // that input.
                                    for (int sensitivityCoefficientIndex = 0; sensitivityCoefficientIndex < weightedUncertaintyList.Count; sensitivityCoefficientIndex++)
                                    {
                                        List<UncertaintyDataItem> uncertainties = weightedUncertaintyList[sensitivityCoefficientIndex].GetList();

                                        // The input's combined uncertainty also sets the step size
                                        // for the derivative taken just below.
                                        double combinedUncertainty = weightedUncertaintyList[sensitivityCoefficientIndex].GetCombinedUncertainty(valuesTable);

                                        // An input with zero combined uncertainty contributes
                                        // nothing and is skipped, so no derivative is taken with a
                                        // zero step.
                                        if (combinedUncertainty != 0)
                                        {
                                            // The sensitivity coefficient is scaled onto each
                                            // component, so each input's budget lines keep their
                                            // own descriptions and degrees of freedom.
                                            double sensitivityCoefficient = m_solution.CalculateHumidityDerivative(values, combinedUncertainty, sensitivityCoefficientIndex, humidityItem);

                                            foreach (UncertaintyDataItem uncertainty in uncertainties)
                                            {
                                                UncertaintyDataItem u = new UncertaintyDataItem();

                                                u.Description = uncertainty.Description;
                                                u.EvaluationType = uncertainty.EvaluationType;
                                                // Each component's standard uncertainty, evaluated
                                                // at the current operating point, is multiplied by
                                                // the sensitivity coefficient.
                                                u.U = sensitivityCoefficient * HumidityEngineLibrary.Uncertainty.StandardUncertainty(uncertainty, valuesTable);
                                                u.DOF = uncertainty.DOF;

                                                newUncertainty.Add(u);
                                            }
                                        }
                                    }

                                    // Add uncertainties from vapor pressure and enhancement factor
                                    foreach (HumidityEngineLibrary.SaturationVaporPressure.Type i in Enum.GetValues(typeof(HumidityEngineLibrary.SaturationVaporPressure.Type)))
                                    lock (m_lock)
                                    {
                                        // m_lock is taken once per vapour pressure formulation.
                                        // The perturbation is applied through static methods of
                                        // SaturationVaporPressure, which other code using the
                                        // engine shares.
                                        if (this.ApplySaturationVaporPressureUncertainty)
                                        {
                                            HumidityEngineLibrary.HumidityEngine previousEngine;
                                            HumidityEngineLibrary.HumidityEngine nextEngine;
                                            double previousEngineValue;
                                            double nextEngineValue;

                                            // Each vapour pressure formulation is evaluated at its
                                            // A and B one-sigma offsets. Half the difference is
                                            // its contribution. For example, values of 10.2 and
                                            // 10.0 give 0.1.
                                            HumidityEngineLibrary.SaturationVaporPressure.ApplyUncertainty(i, HumidityEngineLibrary.SaturationVaporPressure.UncertaintyToApply.SaturationVaporPressureLow);
                                            // The engine arguments are values[0] to values[3], in
                                            // the setpoint list's order: Ps, Ts, Pt, Tt.
                                            previousEngine = m_solution.CreateHumidityEngine(values[0], values[1], values[2], values[3]);
                                            previousEngineValue = m_solution.CalculateHumidityValue(humidityItem, previousEngine, ref changedItem);

                                            HumidityEngineLibrary.SaturationVaporPressure.ApplyUncertainty(i, HumidityEngineLibrary.SaturationVaporPressure.UncertaintyToApply.SaturationVaporPressureHigh);
                                            nextEngine = m_solution.CreateHumidityEngine(values[0], values[1], values[2], values[3]);
                                            nextEngineValue = m_solution.CalculateHumidityValue(humidityItem, nextEngine, ref changedItem);

                                            UncertaintyDataItem u = new UncertaintyDataItem();
                                            u.Description = HumidityEngineLibrary.SaturationVaporPressure.SaturationVaporPressureTypeToString(i);
                                            u.EvaluationType = "Type B";
                                            u.U = (nextEngineValue - previousEngineValue) / 2.0;
                                            newUncertainty.Add(u);
                                        }

                                        // The enhancement factor gets the same low and high
                                        // perturbation, with half the difference taken as its Type
                                        // B contribution.
                                        if (this.ApplyEnhancementFactorUncertainty)
                                        {
                                            HumidityEngineLibrary.HumidityEngine previousEngine;
                                            HumidityEngineLibrary.HumidityEngine nextEngine;
                                            double previousEngineValue;
                                            double nextEngineValue;

                                            HumidityEngineLibrary.SaturationVaporPressure.ApplyUncertainty(i, HumidityEngineLibrary.SaturationVaporPressure.UncertaintyToApply.EnhancementFactorLow);
                                            previousEngine = m_solution.CreateHumidityEngine(values[0], values[1], values[2], values[3]);
                                            previousEngineValue = m_solution.CalculateHumidityValue(humidityItem, previousEngine, ref changedItem);

                                            HumidityEngineLibrary.SaturationVaporPressure.ApplyUncertainty(i, HumidityEngineLibrary.SaturationVaporPressure.UncertaintyToApply.EnhancementFactorHigh);
                                            nextEngine = m_solution.CreateHumidityEngine(values[0], values[1], values[2], values[3]);
                                            nextEngineValue = m_solution.CalculateHumidityValue(humidityItem, nextEngine, ref changedItem);

                                            UncertaintyDataItem u = new UncertaintyDataItem();
                                            u.Description = HumidityEngineLibrary.SaturationVaporPressure.EnhancementTypeToString(i);
                                            u.EvaluationType = "Type B";
                                            u.U = (nextEngineValue - previousEngineValue) / 2.0;
                                            newUncertainty.Add(u);
                                        }

                                        // The offset must be cleared before the next formulation.
                                        // Otherwise the perturbation would carry into later
                                        // engines.
                                        HumidityEngineLibrary.SaturationVaporPressure.ApplyUncertainty(i, HumidityEngineLibrary.SaturationVaporPressure.UncertaintyToApply.None);
                                    }

                                    // Add uncertainty from saturator efficiency
                                    if (this.SaturatorEfficiency != 1)
                                    {
                                        // With the default efficiency of 0.999 the uncertainty is
                                        // 0.001. The derivative at index 4, the efficiency slot
                                        // added as 1.0, is multiplied by 0.001. An efficiency of
                                        // exactly 1 adds no term.
                                        double uncertainty = 1 - this.SaturatorEfficiency;
                                        double sensitivityCoefficient = m_solution.CalculateHumidityDerivative(values, uncertainty, 4, humidityItem);

                                        UncertaintyDataItem u = new UncertaintyDataItem();

                                        u.Description = "Saturator Efficiency";
                                        u.EvaluationType = "Type B";
                                        u.U = sensitivityCoefficient * uncertainty;

                                        newUncertainty.Add(u);
                                    }
                                }

                                // The budget is replaced as a whole, so GetUncertaintyValue sees
                                // either the old budget or the new one, never a partly built list.
                                this.m_uncertaintyTable[humidityItem] = newUncertainty;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // After any failure every entry is reset to an empty Uncertainty, including
                    // the input entries. The keys are copied to a list first, because the table is
                    // changed inside the loop.
                    List<string> list= new List<string>();

                    foreach (string key in this.m_uncertaintyTable.Keys)
                        list.Add(key);
                    foreach (string key in list)
                        this.m_uncertaintyTable[key] = new Uncertainty();
                }
            }
        }

        /// <summary>
        /// The stored instance itself is returned, not a copy. An unknown name yields a new empty
        /// Uncertainty.
        /// </summary>
        private Uncertainty GetUncertainty(string item)
        {
            Uncertainty u = new Uncertainty();

            if (m_uncertaintyTable.ContainsKey(item))
            {
                u = (Uncertainty)m_uncertaintyTable[item];
            }

            return u;
        }

        /// <summary>
        /// Each entry of the matching range overwrites the table entry with the same name. Entries
        /// with other names, such as the computed budgets, are left in place.
        /// </summary>
        private Uncertainty UpdateKnownUncertaintyValues(HumidityEngineLibrary.Pressure pressure)
        {
            UncertaintyRange uncertaintyRange = UncertaintyRange(pressure);
            Uncertainty uncertainty = new Uncertainty();

            foreach (Uncertainty u in uncertaintyRange.Uncertainties)
                m_uncertaintyTable[u.name] = u;

            return uncertainty;
        }

        /// <summary>
        /// The first range with Min ≤ psi &lt; Max is used. If none matches, the last configured
        /// range is returned. With the defaults, 50 psia falls in the high range.
        /// </summary>
        private UncertaintyRange UncertaintyRange(HumidityEngineLibrary.Pressure pressure)
        {
            // Evaluate the pressure setting
            UncertaintyRange range = new UncertaintyRange();

            // Example with the defaults: 30 psia matches the first range (−∞ to 50) and breaks.
            // 120 psia fails the first and matches the second. An empty list returns a new,
            // unconfigured UncertaintyRange.
            foreach (UncertaintyRange r in m_configuration.Uncertainties)
            {
                range = r;
                if (pressure.Psi() >= r.MinPressure && pressure.Psi() < r.MaxPressure)
                    break;
            }

            return range;
        }

        /// <summary>
        /// This and the next two properties find the range again from the current saturation
        /// pressure actual on each read, so they follow the live reading.
        /// </summary>
        private bool ApplySaturationVaporPressureUncertainty
        {
            get
            {
                DataItem item = m_actualsTable[SATURATION_PRESSURE] as DataItem;
                HumidityEngineLibrary.Pressure pressure = item.PressureValue();
                UncertaintyRange uncertaintyRange = UncertaintyRange(pressure);

                return uncertaintyRange.ApplySaturationVaporPressureUncertainty;
            }
        }

        private bool ApplyEnhancementFactorUncertainty
        {
            get
            {
                DataItem item = m_actualsTable[SATURATION_PRESSURE] as DataItem;
                HumidityEngineLibrary.Pressure pressure = item.PressureValue();
                UncertaintyRange uncertaintyRange = UncertaintyRange(pressure);

                return uncertaintyRange.ApplyEnhancementFactorUncertainty;
            }
        }

        private double SaturatorEfficiency
        {
            get
            {
                DataItem item = m_actualsTable[SATURATION_PRESSURE] as DataItem;
                HumidityEngineLibrary.Pressure pressure = item.PressureValue();
                UncertaintyRange uncertaintyRange = this.UncertaintyRange(pressure);

                return uncertaintyRange.SaturatorEfficiency;
            }
        }

        private void LoadDefaultUncertainty()
        {
            // The same lock as CalculateUncertainty is used, so the range list is not swapped
            // while a pass is iterating it.
            lock (m_Ulock)
            {                
                // These are the defaults for when the configuration has no ranges. The saturation
                // pressure accuracy differs across 50 psia. The other inputs share the same
                // entries in both ranges.
                Uncertainty saturationPressureLow = new Uncertainty(); 
                saturationPressureLow.name = SATURATION_PRESSURE;
                UncertaintyDataItem u11 = new UncertaintyDataItem();
                u11.Description = "Saturation Pressure Accuracy (10-50 psiA)";
                u11.U = 0.05;
                u11.K = 2.0;
                saturationPressureLow.Add(u11);

                Uncertainty saturationPressureHigh = new Uncertainty();
                saturationPressureHigh.name = SATURATION_PRESSURE;
                UncertaintyDataItem u21 = new UncertaintyDataItem();
                u21.Description = "Saturation Pressure Accuracy (50-300 psiA)";
                u21.U = 0.3;
                u21.K = 2.0;
                saturationPressureHigh.Add(u21);                

                // A single instance of each shared input uncertainty is added to both ranges, so a
                // change to one of them shows in both.
                Uncertainty saturationTemperature = new Uncertainty();
                saturationTemperature.name = SATURATION_TEMPERATURE;
                UncertaintyDataItem u3 = new UncertaintyDataItem();
                u3.Description = "Saturation Temperature Accuracy";
                u3.U = 0.08;
                u3.K = 2.0;
                saturationTemperature.Add(u3);

                Uncertainty testPressure = new Uncertainty();
                testPressure.name = TEST_PRESSURE;
                UncertaintyDataItem u6 = new UncertaintyDataItem();
                u6.Description = "Test Pressure Accuracy";
                u6.U = 0.05;
                u6.K = 2.0;
                testPressure.Add(u6);

                Uncertainty testTemperature = new Uncertainty();
                testTemperature.name = TEST_TEMPERATURE;
                UncertaintyDataItem u10 = new UncertaintyDataItem();
                u10.Description = "Test Temperature Accuracy";
                u10.U = 0.08;
                u10.K = 2.0;
                testTemperature.Add(u10);

                // Requirements for low pressure
                UncertaintyRange r1 = new UncertaintyRange();
                // Because MaxPressure is exclusive, exactly 50 psia falls into the second range.
                r1.MinPressure = double.NegativeInfinity;
                r1.MaxPressure = 50;
                r1.Uncertainties.Add(saturationPressureLow);
                r1.Uncertainties.Add(saturationTemperature);
                r1.Uncertainties.Add(testPressure);
                r1.Uncertainties.Add(testTemperature);
                r1.ApplySaturationVaporPressureUncertainty = true;
                r1.ApplyEnhancementFactorUncertainty = true;
                // A value below 1 makes CalculateUncertainty add a saturator efficiency term in
                // this range.
                r1.SaturatorEfficiency = 0.999;

                // Requirements for high pressure
                UncertaintyRange r2 = new UncertaintyRange();
                r2.MinPressure = 50;
                r2.MaxPressure = double.PositiveInfinity;
                r2.Uncertainties.Add(saturationPressureHigh);
                r2.Uncertainties.Add(saturationTemperature);
                r2.Uncertainties.Add(testPressure);
                r2.Uncertainties.Add(testTemperature);
                r2.ApplySaturationVaporPressureUncertainty = true;
                r2.ApplyEnhancementFactorUncertainty = true;
                r2.SaturatorEfficiency = 0.999;

                // This replaces the configuration's list with the two defaults. Initialize calls
                // it only when the list is empty.
                m_configuration.Uncertainties = new List<UncertaintyRange>();
                m_configuration.Uncertainties.Add(r1);
                m_configuration.Uncertainties.Add(r2);
            }
        }
        #endregion

        #region GeneratorInterface implementation

        public void Initialize(GeneratorConfigurationInterface config)
        {
            // The locks are taken in the same order as in CalculateUncertainty, so the two threads
            // cannot deadlock.
            lock (m_Ulock)
            {
                lock (m_lock)
                {
                    // The cast gives null for any other configuration type, and the next line then
                    // throws.
                    m_configuration = config as Generator3900Configuration;

                    // The defaults must be loaded before the first range is copied into the
                    // uncertainty table below.
                    if (m_configuration.Uncertainties.Count == 0)
                    {
                        LoadDefaultUncertainty();
                    }

                    // The port object is owned by the configuration. Close and the finalizer
                    // dispose it through this reference.
                    m_port = m_configuration.CommPort;
                    // WriteLine then ends each command with a carriage return. Replies end with a
                    // line feed, which DoWork looks for.
                    m_port.NewLine = "\r";

                    // The solution works in psia and °C. CalculateUncertainty and
                    // GetUncertaintyValue convert their inputs to these units.
                    m_solution = new HumidityEngineLibrary.Solution();
                    m_solution.SetMode("Two Pressure");
                    m_solution.SetKnown(SATURATION_PRESSURE);
                    m_solution.SetPressureUnit("psia");
                    m_solution.SetTemperatureUnit("°C");

                    m_knownItemList = new List<string>() 
                    { 
                        SATURATION_PRESSURE, 
                        PERCENT_RH,
                        FROST_POINT,
                        DEW_POINT,
                        PPMv,
                        PPMw
                    };

                    m_uncertaintyTable = new Hashtable();
                    m_knownUncertaintyList = new List<string>();

                    // Each known humidity item except saturation pressure starts with an empty
                    // budget, and each is listed as a supported uncertainty item.
                    foreach (string item in m_knownItemList)
                    {
                        if (item != SATURATION_PRESSURE)
                        {
                            m_uncertaintyTable.Add(item, new Uncertainty());
                            m_knownUncertaintyList.Add(item);
                        }
                    }

                    // Only the first range seeds the table. CalculateUncertainty swaps in the
                    // range matching the live pressure.
                    if (m_configuration.Uncertainties.Count > 0)
                    {
                        // Hashtable.Add throws on a duplicate key, so a range entry named like one
                        // of the known humidity items would make Initialize fail. Saturation
                        // pressure does not collide, because it was left out above.
                        foreach (Uncertainty u in m_configuration.Uncertainties[0].Uncertainties)
                        {
                            m_uncertaintyTable.Add(u.name, u);

                            m_knownUncertaintyList.Add(u.name);
                        }
                    }

                    m_actualsList = new List<DataItem>() 
                    { 
                        new DataItem(PERCENT_RH, DataItem.Type.Double),
                        new DataItem(FROST_POINT, DataItem.Type.Temperature),
                        new DataItem(DEW_POINT, DataItem.Type.Temperature),
                        new DataItem(PPMv, DataItem.Type.Double),
                        new DataItem(PPMw, DataItem.Type.Double),
                        new DataItem(GRAINS_PER_POUND, DataItem.Type.Double),
                        new DataItem(ENTHALPY, DataItem.Type.Enthalpy),
                        new DataItem(SVP_TT, DataItem.Type.Pressure),
                        new DataItem(SVP_TD, DataItem.Type.Pressure),
                        new DataItem(SVP_TS, DataItem.Type.Pressure),
                        new DataItem(F_TT_PT, DataItem.Type.Double),
                        new DataItem(F_TD_PT, DataItem.Type.Double),
                        new DataItem(F_TS_PS, DataItem.Type.Double),
                        new DataItem(SPECIFIC_HUMIDITY, DataItem.Type.Double),
                        new DataItem(ABSOLUTE_HUMIDITY, DataItem.Type.Density),
                        new DataItem(DRY_AIR_DENSITY, DataItem.Type.Density),
                        new DataItem(MOIST_AIR_DENSITY, DataItem.Type.Density),
                        new DataItem(WET_BULB_TEMPERATURE, DataItem.Type.Temperature),
                        new DataItem(MIXING_RATIO_BY_VOLUME, DataItem.Type.Double),
                        new DataItem(MIXING_RATIO_BY_WEIGHT, DataItem.Type.Double),
                        new DataItem(PERCENT_BY_VOLUME, DataItem.Type.Double),
                        new DataItem(PERCENT_BY_WEIGHT, DataItem.Type.Double),
                        new DataItem(VAPOR_MOLE_FRACTION, DataItem.Type.Double),
                        new DataItem(DRY_AIR_MOLE_FRACTION, DataItem.Type.Double),
                        new DataItem(SUPPLY_PRESSURE, DataItem.Type.Pressure)
                    };

                    // Every actual starts in the table under its own name. The five nominal
                    // entries added next exist only in the table.
                    m_actualsTable = new Hashtable();
                    foreach (DataItem item in m_actualsList)
                    {
                        m_actualsTable.Add(item.Name, item);
                    }
                    // These actuals start at nominal values and are kept out of the list, so they
                    // are never invalidated and the engine always has inputs.
                    m_actualsTable.Add(SATURATION_PRESSURE, new DataItem(SATURATION_PRESSURE, DataItem.Type.Pressure, 14.7, Pressure.UnitToString(Pressure.Unit.psia)));
                    m_actualsTable.Add(TEST_PRESSURE, new DataItem(TEST_PRESSURE, DataItem.Type.Pressure, 14.7, Pressure.UnitToString(Pressure.Unit.psia)));
                    m_actualsTable.Add(SATURATION_TEMPERATURE, new DataItem(SATURATION_TEMPERATURE, DataItem.Type.Temperature, 21.11, Temperature.UnitToString(Temperature.Unit.C)));
                    m_actualsTable.Add(TEST_TEMPERATURE, new DataItem(TEST_TEMPERATURE, DataItem.Type.Temperature, 21.11, Temperature.UnitToString(Temperature.Unit.C)));
                    m_actualsTable.Add(MASS_FLOW_RATE, new DataItem(MASS_FLOW_RATE, DataItem.Type.FlowRate, 0.0, FlowRate.UnitToString(FlowRate.Unit.l_m)));

                    // The order Ps, Ts, Pt, Tt, flow must stay as it is. CalculateUncertainty
                    // passes values[0] to values[3] to the engine in this order and skips flow by
                    // name.
                    m_setpointList = new List<DataItem>()
                    {
                        new DataItem(SATURATION_PRESSURE, DataItem.Type.Pressure),		
                        new DataItem(SATURATION_TEMPERATURE, DataItem.Type.Temperature),
                        new DataItem(TEST_PRESSURE, DataItem.Type.Pressure),
                        new DataItem(TEST_TEMPERATURE, DataItem.Type.Temperature),
                        new DataItem(MASS_FLOW_RATE, DataItem.Type.FlowRate)
                    };

                    m_setpointTable = new Hashtable();
                    foreach (DataItem item in m_setpointList)
                    {
                        m_setpointTable.Add(item.Name, item);
                    }
                    // The humidity setpoints are reachable only by name. The Setpoints property
                    // brings in the active one through CurrentKnown.
                    m_setpointTable.Add(PERCENT_RH, new DataItem(PERCENT_RH, DataItem.Type.Double));
                    m_setpointTable.Add(FROST_POINT, new DataItem(FROST_POINT, DataItem.Type.Temperature));
                    m_setpointTable.Add(DEW_POINT, new DataItem(DEW_POINT, DataItem.Type.Temperature));
                    m_setpointTable.Add(PPMv, new DataItem(PPMv, DataItem.Type.Double));
                    m_setpointTable.Add(PPMw, new DataItem(PPMw, DataItem.Type.Double));

                    m_errorCode = 0;
                    // m_state is not reset here. Before the first data reply it stays INVALID,
                    // from construction.
                    m_requestedState = m_lastState = SHUTDOWN;

                    m_commandSetpointTable = new Hashtable();
                    m_setpointCommandTable = new Hashtable();

                    m_commandSetpointTable.Add(SATURATION_PRESSURE, "PS=");
                    m_commandSetpointTable.Add(TEST_PRESSURE, "PT=");
                    m_commandSetpointTable.Add(SATURATION_TEMPERATURE, "TS=");
                    m_commandSetpointTable.Add(TEST_TEMPERATURE, "TT=");
                    m_commandSetpointTable.Add(MASS_FLOW_RATE, "FL=");
                    m_commandSetpointTable.Add(PERCENT_RH, "RH=");
                    m_commandSetpointTable.Add(FROST_POINT, "FP=");
                    m_commandSetpointTable.Add(DEW_POINT, "DP=");
                    m_commandSetpointTable.Add(PPMv, "PV=");
                    m_commandSetpointTable.Add(PPMw, "PW=");

                    // These are the query strings written to the port: "?" for data, "?SP"
                    // setpoints, "?PG" supply pressure, "?ER" error code, "?MP" miscellaneous and
                    // "?UP" user parameters.
                    m_commandTable = new Hashtable();
                    m_commandTable.Add(DATA, "?");
                    m_commandTable.Add(SETPOINTS, "?SP");
                    m_commandTable.Add(SUPPLY_PRESSURE, "?PG");
                    m_commandTable.Add(ERROR_CODE, "?ER");
                    m_commandTable.Add(MISCELLANEOUS_PARAMETERS, "?MP");
                    m_commandTable.Add(USER_PARAMETERS, "?UP");

                    // The table is filled in both directions, so a queued prefix can be mapped
                    // back to its setpoint name in DoWork.
                    foreach (DictionaryEntry command in m_commandSetpointTable)
                    {
                        // Hashtable.Add throws if a setpoint name equals one of the query names
                        // above, so the two name sets must stay distinct.
                        m_commandTable.Add(command.Key, command.Value);
                        m_setpointCommandTable.Add(command.Value, command.Key);
                    }

                    // The data and setpoint replies carry eleven fields, 0 to 10. Supply pressure
                    // and error code carry a single field.
                    m_commandItemCount = new Hashtable();
                    m_commandItemCount.Add((string)m_commandTable[DATA], 11);
                    m_commandItemCount.Add((string)m_commandTable[SETPOINTS], 11);
                    m_commandItemCount.Add((string)m_commandTable[SUPPLY_PRESSURE], 1);
                    m_commandItemCount.Add((string)m_commandTable[ERROR_CODE], 1);
                    // These replies carry no commas, so a whole reply counts as one item.
                    m_commandItemCount.Add((string)m_commandTable[MISCELLANEOUS_PARAMETERS], 1);
                    m_commandItemCount.Add((string)m_commandTable[USER_PARAMETERS], 1);

                    // Each poll command is a plain query string. DoWork puts it back on the tail
                    // after each successful reply.
                    m_periodicCommandQueue = new Queue<string>();

                    // The setpoints and data are polled twice per cycle, and supply pressure and
                    // error code once each.
                    m_periodicCommandQueue.Enqueue((string)m_commandTable[SETPOINTS]);
                    m_periodicCommandQueue.Enqueue((string)m_commandTable[DATA]);
                    m_periodicCommandQueue.Enqueue((string)m_commandTable[SUPPLY_PRESSURE]);
                    m_periodicCommandQueue.Enqueue((string)m_commandTable[SETPOINTS]);
                    m_periodicCommandQueue.Enqueue((string)m_commandTable[DATA]);
                    m_periodicCommandQueue.Enqueue((string)m_commandTable[ERROR_CODE]);

                    m_eventCommandQueue = new Queue<string>();
                    // The parameter replies set unit, phase and limits, so they are queued first
                    // as event commands and run before polling.
                    m_eventCommandQueue.Enqueue((string)m_commandTable[MISCELLANEOUS_PARAMETERS]);
                    m_eventCommandQueue.Enqueue((string)m_commandTable[USER_PARAMETERS]);

                    // Status entries build up until a caller reads Status. Nothing here caps the
                    // queue.
                    m_statusQueue = new Queue<DoWorkStatus>();
                    m_messages = new Queue<string>();

                    m_command = "";
                    m_response = "";
                    m_endFound = false;
                    m_isConsoleCommand = false;
                    // Setting this false also clears CommunicationEstablished. Until a caller sets
                    // it true, the state properties read false and event replies produce no
                    // status.
                    this.ConnectionEstablished = false;

                    m_responseTimer = new Stopwatch();
                    m_runTimer = new Stopwatch();
                    m_pointTimer = new Stopwatch();

                    // The normal limit comes from the configuration, based on the port's read
                    // timeout. Mode switches get the separate, configured interval.
                    TIMEOUT_NORMAL = m_configuration.NormalTimeoutInterval(m_port.ReadTimeout);
                    TIMEOUT_SWITCH_MODE = m_configuration.ModeSwitchTimeoutInterval;
                    m_responseTimeLimit = TIMEOUT_NORMAL;

                    // The probes start as connected, so the test setpoints are reported invalid
                    // until two matching polls show otherwise.
                    m_PtProbeDetected = true;
                    m_PtProbeDetectedCounter = PROBE_DETECTION_COUNT;
                    m_TtProbeDetected = true;
                    m_TtProbeDetectedCounter = PROBE_DETECTION_COUNT;
                }
            }
        }

        /// <summary>
        /// Initialize must have run, since m_port is null until then.
        /// </summary>
        public void Open()
        {
            lock (m_lock)
            {
                m_port.Open();
            }
        }

        /// <summary>
        /// Dispose runs even when the port was not closed because its name had gone from the system
        /// list.
        /// </summary>
        public void Close()
        {
            if (m_port != null)
            {
                if (m_port.IsOpen)
                {
                    // Close is only called if the port still exists, because a removed USB adapter
                    // can make Close throw.
                    foreach (string port in SerialPort.GetPortNames())
                    {
                        if (port == m_port.PortName)
                        {
                            m_port.Close();
                            break;
                        }
                    }
                }
                m_port.Dispose();
            }
        }

        /// <summary>
        /// One call reads whatever bytes are waiting, completes at most one reply, and writes at
        /// most one new command. A reply spread over several calls builds up in m_response between
        /// them.
        /// </summary>
        public void DoWork()
        {
            // The lock is only tried for a bounded time. If a caller holds it too long, this
            // polling frame is skipped and reported instead of blocking the timer thread.
            if (Monitor.TryEnter(m_lock, LOCK_WAIT_MILLISECOND_TIMEOUT))
            {
                try
                {
                    try
                    {
                        Boolean done = false;
                        while (!done)
                        {
                            // Characters are read one at a time while any are buffered, so the
                            // loop never blocks on a read.
                            if (m_port.BytesToRead != 0)
                            {
                                char c = (Char)m_port.ReadChar();
                                // Any character after a line feed means the reply goes on, so the
                                // end marker only holds if the line feed is the last byte read
                                // this frame.
                                m_endFound = false;
                                switch (c)
                                {
                                    // Null characters are dropped for all replies, console ones
                                    // included.
                                    case '\0':
                                        break;
                                    // Carriage returns are dropped from parsed replies, so the
                                    // comma split sees clean numbers.
                                    case '\r':
                                        if (m_isConsoleCommand)
                                        {
                                            m_response += c;
                                        }
                                        break;
                                    // A line feed ends a response. Console responses keep their CR
                                    // and LF so the raw text is passed back unchanged; parsed
                                    // commands drop both.
                                    case '\n':  // Indicates a completed response
                                        // For console replies the loop ends at a line feed when
                                        // nothing else is buffered. Parsed replies keep reading
                                        // until the buffer is empty.
                                        if (m_isConsoleCommand)
                                        {
                                            m_response += c;
                                            // Check to see if there is more data on the port
                                            done = (m_port.BytesToRead == 0);
                                        }
                                        m_endFound = true;
                                        break;
                                    default:
                                        m_response += c;
                                        break;
                                }
                            }
                            else
                            {
                                // The port is drained for now. A response is processed only after
                                // a line feed was the last character seen.
                                if (m_endFound)
                                {
                                    // If this throws, the dequeue and re-enqueue below are
                                    // skipped. The command is then still at the head of its queue
                                    // and is sent again after the catch clears m_command.
                                    ProcessResponse(m_command, m_response);

                                    // Only enqueue data, if part of a message
                                    if (m_commandQueue != null && m_command != "")
                                    {
                                        // Dequeue removes the head, which is the command Peek
                                        // returned when it was sent, because nothing else removes
                                        // entries while a reply is outstanding.
                                        if (!m_isConsoleCommand)
                                        {
                                            // Console commands were already taken off the queue
                                            // when they were sent, so only queued commands are
                                            // dequeued here.
                                            m_commandQueue.Dequeue();
                                        }

                                        // Before the connection is established, only periodic
                                        // replies produce status. Replies to event commands such
                                        // as the start-up parameter queries are processed but not
                                        // reported.
                                        if (m_connectionEstablished || m_commandQueue == m_periodicCommandQueue)
                                        {
                                            // The status carries the command and the raw reply
                                            // text, with console replies still holding their CR
                                            // and LF.
                                            m_statusQueue.Enqueue(new DoWorkStatus(m_command, m_response, m_isConsoleCommand));

                                            if (m_commandQueue == m_periodicCommandQueue)
                                            {
                                                // Periodic commands go back onto the tail of the
                                                // queue, so the polling list rotates forever in the
                                                // order it was built.
                                                m_periodicCommandQueue.Enqueue(m_command);
                                            }
                                        }
                                    }

                                    // Clearing m_command is what allows a new command to be
                                    // written further down in this same call.
                                    m_command = "";
                                    m_response = "";
                                    m_endFound = false;
                                    m_isConsoleCommand = false;
                                    m_responseTimer.Reset();
                                }

                                // The loop also ends when the port is empty but no line feed has
                                // arrived. The partial reply waits for the next call.
                                done = true;
                            }
                        }

                        // A new command is written only when no response is outstanding. Event
                        // commands always take priority over the periodic poll.
                        if (m_command == "")
                        {
                            //Select Command Queue
                            m_commandQueue = null;

                            // Event commands always go first. Polling resumes only when the event
                            // queue is empty.
                            if (m_eventCommandQueue.Count != 0)
                            {
                                m_commandQueue = m_eventCommandQueue;
                            }
                            else if (m_periodicCommandQueue.Count != 0)
                            {
                                m_commandQueue = m_periodicCommandQueue;
                            }

                            //Execute Command Queue
                            if (m_commandQueue != null)
                            {
                                // Peek leaves the command in its queue, so it can be retried after
                                // a failure and is removed only after its reply is processed.
                                m_command = m_commandQueue.Peek();

                                // A console command is queued as two entries: the marker, then the
                                // text. Both are removed here so the text is sent exactly as the
                                // caller wrote it.
                                if (m_command == CONSOLE_MARKER)
                                {
                                    m_commandQueue.Dequeue();
                                    m_command = m_commandQueue.Dequeue();
                                    m_isConsoleCommand = true;
                                }
                                else if (m_commandSetpointTable.ContainsValue(m_command))
                                {
                                    // The setpoint value is taken from the table at send time.
                                    // Example: prefix "PS=" with a stored 45.5 psia in psia units
                                    // sends "PS=45.5".
                                    DataItem setpoint = m_setpointTable[m_setpointCommandTable[m_command]] as GeneratorInterfaceLibrary.DataItem;
                                    switch (setpoint.DataType)
                                    {
                                        case DataItem.Type.Pressure:
                                            // The invariant culture keeps a decimal point, not a
                                            // comma, on the wire, whatever the machine's locale.
                                            m_command += setpoint.PressureValue().Value(m_pressureUnit).ToString(NumberFormatInfo.InvariantInfo);
                                            break;
                                        case DataItem.Type.Temperature:
                                            m_command += setpoint.TemperatureValue().Value(Temperature.Unit.C).ToString(NumberFormatInfo.InvariantInfo);
                                            break;
                                        case DataItem.Type.FlowRate:
                                            m_command += setpoint.FlowRateValue().Value(FlowRate.Unit.l_m).ToString(NumberFormatInfo.InvariantInfo);
                                            break;
                                        case DataItem.Type.Double:
                                            m_command += setpoint.DoubleValue().ToString(NumberFormatInfo.InvariantInfo);
                                            break;
                                        default:
                                            throw new ArgumentException("Invalid setpoint type");
                                    }
                                }

                                // This blocks until the command is written. The carriage return
                                // from NewLine is appended.
                                m_port.WriteLine(m_command);
                                // Start does not zero the timer. It was reset after the last
                                // processed reply, and after a non-timeout error it carries on
                                // from its elapsed time.
                                m_responseTimer.Start();
                            }
                        }

                        // The timer runs from the write until a full response is processed. The
                        // limit is the longer mode-switch interval while a state change is
                        // pending.
                        if (m_responseTimer.Elapsed > m_responseTimeLimit)
                        {
                            // This exception goes to the catch below, which reports it with the
                            // timeout flag set.
                            throw new Exception("No response from the 3900 after " + Convert.ToString(m_responseTimer.Elapsed.TotalSeconds) + " seconds");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including the timeout above, drops the current command and
                        // its partial response. Periodic commands are not re-enqueued in that
                        // case, but they are still at the head of the queue, so they are retried.
                        string failureReason = ex.Message;

                        try
                        {
                            if (m_port.IsOpen)
                            {
                                if (m_port.BytesToRead > 0)
                                {
                                    // Leftover bytes are folded into the reported response so the
                                    // status shows what the device actually sent. Nulls are
                                    // stripped, as in normal parsing.
                                    string data = m_port.ReadExisting();
                                    data = data.Replace("\0", "");
                                    m_response += data;
                                }
                            }
                        }
                        catch (Exception ex2)
                        {
                            failureReason = ex2.Message;
                        }

                        // The timeout flag is true whenever the elapsed time exceeds the current
                        // limit, whether the failure came from the timeout or from another
                        // exception.
                        m_statusQueue.Enqueue(new DoWorkStatus(m_command, m_response, failureReason, (m_responseTimer.Elapsed > m_responseTimeLimit), m_isConsoleCommand));

                        // After a timeout the timer is restarted from zero. After other errors it
                        // keeps running, so repeated failures still reach the time limit.
                        if (m_responseTimer.Elapsed > m_responseTimeLimit)
                        {
                            m_responseTimer.Reset();
                        }

                        m_responseTimer.Start();

                        m_command = "";
                        m_response = "";
                        m_endFound = false;
                        m_isConsoleCommand = false;
                    }
                }
                finally
                {
                    Monitor.Exit(m_lock);
                }
            }
            else
            {
                // This else branch runs when m_lock could not be taken within the wait limit.
                Console.WriteLine("Generator 3900 Timer Frame Overrun!  Frame lost");
                // This enqueue waits for the lock, since the queue is shared.
                lock (m_lock)
                {
                    m_statusQueue.Enqueue(new DoWorkStatus("", "", "Timer Frame Overrun: Frame lost", true, false));
                }
            }
        }

        /// <summary>
        /// Each status is returned once and then removed. Null means no status is pending.
        /// </summary>
        public DoWorkStatus Status
        {
            get
            {
                lock (m_lock)
                {
                    DoWorkStatus retVal = m_statusQueue.Count > 0 ? m_statusQueue.Dequeue() : null;
                    return retVal;
                }
            }
        }

        /// <summary>
        /// This reports the port's read timeout in milliseconds.
        /// </summary>
        public Int32 Interval
        {
            get
            {
                lock (m_lock)
                {
                    return m_port.ReadTimeout;
                }
            }
        }

        public string Name
        {
            get
            {
                // Does not need to be locked
                return NAME;
            }
        }

        public bool IsTwoPressureGenerator
        {
            get
            {
                // Does not need to be locked
                return true;
            }
        }

        public bool IsLowHumidityGenerator
        {
            get
            {
                // Does not need to be locked
                return true;
            }
        }

        /// <summary>
        /// Callers receive a copy, so changing it does not alter the generator's list.
        /// </summary>
        public List<string> SupportedKnownItems
        {
            get
            {
                lock (m_lock)
                {
                    List<string> retVal = new List<string>(m_knownItemList);
                    return retVal;
                }
            }
        }

        public List<string> SupportedUncertaintyItems
        {
            get
            {
                lock (m_lock)
                {
                    List<string> retVal = new List<string>(m_knownUncertaintyList);
                    return retVal;
                }
            }
        }

        /// <summary>
        /// Calibration is not supported. The type list and calibration items are empty, both point
        /// counts are 0, and the three calibration setters do nothing.
        /// </summary>
        public List<string> SupportedCalibrationTypes
        {
            get
            {
                lock (m_lock)
                {
                    List<string> retVal = new List<string>();
                    return retVal;
                }
            }
        }

        public double MaxSupportedCalibrationPoints
        {
            get
            {
                lock (m_lock)
                {
                    double retVal = 0;
                    return retVal;
                }
            }
        }

        public double MinSupportedCalibrationPoints
        {
            get
            {
                lock (m_lock)
                {
                    double retVal = 0;
                    return retVal;
                }
            }
        }

        public List<CalibrationItem> GetCalibrationItems(string calibrationType)
        {
            lock (m_lock)
            {
                List<CalibrationItem> retVal = new List<CalibrationItem>();
                return retVal;
            }
        }

        public void SetCalibrationItemInOrginalFormat(string calibrationType, CalibrationItem calibrationItem)
        {
        }

        public void SetCalibrationItemInPolynomialFormat(string calibrationType, CalibrationItem calibrationItem)
        {
        }

        public void SaveCalibrationCoefficients()
        {
        }

        /// <summary>
        /// The list is a copy, but its DataItem objects are the live ones that ProcessResponse
        /// updates. The five nominal pressure, temperature and flow actuals are not included.
        /// </summary>
        public List<DataItem> Actuals
        {
            get
            {
                lock (m_lock)
                {
                    List<DataItem> actuals = new List<DataItem>(m_actualsList);
                    return actuals;
                }
            }
        }

        /// <summary>
        /// The Stopwatch is read without the lock. Both timers exist only after Initialize.
        /// </summary>
        public TimeSpan ElapsedRunTime
        {
            get
            {
                // Does not need to be locked
                return m_runTimer.Elapsed;
            }
        }

        public TimeSpan ElapsedPointTime
        {
            get
            {
                // Does not need to be locked
                return m_pointTimer.Elapsed;
            }
        }

        /// <summary>
        /// An unknown name returns null. A known name returns the live item that ProcessResponse
        /// keeps updating.
        /// </summary>
        public DataItem GetActualValue(string item)
        {
            lock (m_lock)
            {
                DataItem retVal = null;

                if (m_actualsTable.ContainsKey(item))
                {
                    retVal = (DataItem)m_actualsTable[item];
                }

                return retVal;
            }
        }

        /// <summary>
        /// Raw and actual values are the same here, because no calibration is applied.
        /// </summary>
        public DataItem GetRawValue(string item)
        {
            return GetActualValue(item);
        }

        /// <summary>
        /// When CurrentKnown is "unknown", the table has no such key and the first element is null.
        /// </summary>
        public List<DataItem> Setpoints
        {
            get
            {
                lock (m_lock)
                {
                    List<DataItem> setpoints = new List<DataItem>();

                    // The current known setpoint comes first. Its normal slot is filled with an
                    // invalid placeholder so the list keeps the same length and order.
                    setpoints.Add((DataItem)m_setpointTable[CurrentKnown]);

                    foreach (DataItem setpoint in m_setpointList)
                    {
                        // s is the stored item itself, so invalidating a test setpoint here marks
                        // the entry that later reads and replies use.
                        DataItem s = setpoint;

                        if (setpoint.Name == CurrentKnown)
                        {
                            s = new DataItem("", DataItem.Type.Double);
                            s.SetInvalid();
                        }
                        else
                        {
                            // Test setpoints are invalidated while a probe is connected, because
                            // the generator then follows the probe and not the setpoint.
                            if (
                                (setpoint.Name == TEST_TEMPERATURE && m_TtProbeDetected) ||
                                (setpoint.Name == TEST_PRESSURE && m_PtProbeDetected)
                                )
                            {
                                s.SetInvalid();
                            }
                        }

                        setpoints.Add(s);
                    }

                    return setpoints;
                }
            }
        }

        /// <summary>
        /// The item is passed by reference because LimitSetpointValue can replace it, for example a
        /// frost point above its maximum becomes a dew point item. The caller then sees what was
        /// actually stored.
        /// </summary>
        public void SetSetpointValue(ref DataItem item)
        {
            string command, valueStr;
            double valueNum;

            lock (m_lock)
            {
                if (!m_setpointTable.ContainsKey(item.Name))
                {
                    throw new ArgumentException(item.Name + " is not a valid 3900 setpoint");
                }

                // Limiting can replace the item. A frost point above its maximum becomes a dew
                // point item. This happens before the mode is chosen, so the mode follows the
                // replaced name.
                LimitSetpointValue(ref item);

                // Setpoints that are not humidity quantities, such as test pressure or flow, leave
                // m_mode unchanged.
                if (item.Name == FROST_POINT)
                {
                    m_mode = HumidityDewPointMode.FROST;
                }
                else if (item.Name == DEW_POINT)
                {
                    m_mode = HumidityDewPointMode.DEW;
                }
                else if (item.Name == PPMv)
                {
                    m_mode = HumidityDewPointMode.PPMV;
                }
                else if (item.Name == PPMw)
                {
                    m_mode = HumidityDewPointMode.PPMW;
                }
                else if (item.Name == PERCENT_RH)
                {
                    m_mode = HumidityDewPointMode.RH;
                }
                else if (item.Name == SATURATION_PRESSURE)
                {
                    m_mode = HumidityDewPointMode.SATURATION;
                }

                // This is the prefix ending in '=', looked up by the possibly replaced name.
                // Example: a frost point turned into a dew point queues "DP=".
                command = (string)m_commandTable[item.Name];

                switch (item.DataType)
                {
                    case DataItem.Type.Pressure:
                        // The value is rounded to six significant digits before storing, so the
                        // stored setpoint matches what is sent and then echoed back. For example,
                        // 12.3456789 is stored as 12.3457.
                        valueStr = item.PressureValue().Value(m_pressureUnit).ToString(NUMBER_FORMAT, NumberFormatInfo.InvariantInfo);
                        valueNum = Convert.ToDouble(valueStr, NumberFormatInfo.InvariantInfo);
                        ((DataItem)m_setpointTable[item.Name]).SetValue(new HumidityEngineLibrary.Pressure(valueNum, m_pressureUnit));

                        // The corresponding value is stored under its own name in the same units.
                        // Example: a dew point item carrying a frost point also updates the Frost
                        // Point table entry.
                        if (item.CorrespondingValue != null)
                        {
                            valueStr = item.CorrespondingValue.PressureValue().Value(m_pressureUnit).ToString(NUMBER_FORMAT, NumberFormatInfo.InvariantInfo);
                            valueNum = Convert.ToDouble(valueStr, NumberFormatInfo.InvariantInfo);
                            ((DataItem)m_setpointTable[item.CorrespondingValue.Name]).SetValue(new HumidityEngineLibrary.Pressure(valueNum, m_pressureUnit));
                        }
                        break;
                    case DataItem.Type.Temperature:
                        valueStr = item.TemperatureValue().Value(Temperature.Unit.C).ToString(NUMBER_FORMAT, NumberFormatInfo.InvariantInfo);
                        valueNum = Convert.ToDouble(valueStr, NumberFormatInfo.InvariantInfo);
                        ((DataItem)m_setpointTable[item.Name]).SetValue(new HumidityEngineLibrary.Temperature(valueNum, Temperature.Unit.C));

                        if (item.CorrespondingValue != null)
                        {
                            valueStr = item.CorrespondingValue.TemperatureValue().Value(Temperature.Unit.C).ToString(NUMBER_FORMAT, NumberFormatInfo.InvariantInfo);
                            valueNum = Convert.ToDouble(valueStr, NumberFormatInfo.InvariantInfo);
                            ((DataItem)m_setpointTable[item.CorrespondingValue.Name]).SetValue(new HumidityEngineLibrary.Temperature(valueNum, Temperature.Unit.C));
                        }
                        break;
                    case DataItem.Type.FlowRate:
                        valueStr = item.FlowRateValue().Value(FlowRate.Unit.l_m).ToString(NUMBER_FORMAT, NumberFormatInfo.InvariantInfo);
                        valueNum = Convert.ToDouble(valueStr, NumberFormatInfo.InvariantInfo);
                        ((DataItem)m_setpointTable[item.Name]).SetValue(new FlowRate(valueNum, FlowRate.Unit.l_m));

                        if (item.CorrespondingValue != null)
                        {
                            valueStr = item.CorrespondingValue.FlowRateValue().Value(FlowRate.Unit.l_m).ToString(NUMBER_FORMAT, NumberFormatInfo.InvariantInfo);
                            valueNum = Convert.ToDouble(valueStr, NumberFormatInfo.InvariantInfo);
                            ((DataItem)m_setpointTable[item.CorrespondingValue.Name]).SetValue(new FlowRate(valueNum, FlowRate.Unit.l_m));
                        }
                        break;
                    case DataItem.Type.Double:
                        valueStr = item.DoubleValue().ToString(NUMBER_FORMAT, NumberFormatInfo.InvariantInfo);
                        valueNum = Convert.ToDouble(valueStr, NumberFormatInfo.InvariantInfo);
                        ((DataItem)m_setpointTable[item.Name]).SetValue(valueNum);

                        if (item.CorrespondingValue != null)
                        {
                            valueStr = item.CorrespondingValue.DoubleValue().ToString(NUMBER_FORMAT, NumberFormatInfo.InvariantInfo);
                            valueNum = Convert.ToDouble(valueStr, NumberFormatInfo.InvariantInfo);
                            ((DataItem)m_setpointTable[item.CorrespondingValue.Name]).SetValue(valueNum);
                        }
                        break;
                    default:
                        throw new ArgumentException("Invalid setpoint type");
                }

                // The point timer restarts here only while generating or purging. In other states
                // it stays stopped as ProcessResponse left it.
                if (this.IsGenerating || this.IsPurging)
                {
                    m_pointTimer.Reset();
                    m_pointTimer.Start();
                }

                // Only the prefix is queued. DoWork appends the stored value when sending, and
                // repeated sets before sending go out once with the latest value.
                if (!m_eventCommandQueue.Contains(command))
                {
                    m_eventCommandQueue.Enqueue(command);
                }
            }
        }

        /// <summary>
        /// This clamps the item in place through SetValue, except for the frost-above-maximum case,
        /// where it builds a new item. Names not in the setpoint table pass through untouched. The
        /// limits are the configuration values, some of them overwritten by device parameter
        /// replies.
        /// </summary>
        public void LimitSetpointValue(ref DataItem item)
        {
            lock (m_lock)
            {
                // Verify the setpoint is supported
                if (m_setpointTable.ContainsKey(item.Name))
                {
                    //Check setpoint limits
                    switch (item.Name)
                    {
                        case FROST_POINT:
                            // Example: with a minimum frost point of -75 °C, a request of -80 °C
                            // is raised to -75 °C and keeps its Frost Point name.
                            if (item.TemperatureValue() < this.m_configuration.MinFrostPoint)
                            {
                                item.SetValue(this.m_configuration.MinFrostPoint);
                            }
                            else
                            {
                                // A frost point above the frost maximum is sent as a dew point,
                                // clamped to the dew maximum. Its corresponding frost value uses
                                // the same temperature.
                                if (item.TemperatureValue() > this.m_configuration.MaxFrostPoint)
                                {
                                    if (item.TemperatureValue() > this.m_configuration.MaxDewPoint)
                                    {
                                        item = new DataItem(DEW_POINT, this.m_configuration.MaxDewPoint);
                                        item.CorrespondingValue = new DataItem(FROST_POINT, this.m_configuration.MaxDewPoint);
                                    }
                                    else
                                    {
                                        // The new item is built from the old temperature. The
                                        // corresponding frost item then reads that same
                                        // temperature from the new item.
                                        item = new DataItem(DEW_POINT, item.TemperatureValue());
                                        item.CorrespondingValue = new DataItem(FROST_POINT, item.TemperatureValue());
                                    }
                                }
                            }
                            break;
                        case DEW_POINT:
                            if (item.TemperatureValue() < this.m_configuration.MinDewPoint)
                            {
                                item.SetValue(this.m_configuration.MinDewPoint);
                            }
                            else
                            {
                                if (item.TemperatureValue() > this.m_configuration.MaxDewPoint)
                                {
                                    item.SetValue(this.m_configuration.MaxDewPoint);
                                }
                            }
                            break;
                        case PERCENT_RH:
                            if (item.DoubleValue() < this.m_configuration.MinRH)
                            {
                                item.SetValue(this.m_configuration.MinRH);
                            }
                            else
                            {
                                if (item.DoubleValue() > this.m_configuration.MaxRH)
                                {
                                    item.SetValue(this.m_configuration.MaxRH);
                                }
                            }
                            break;
                        case PPMv:
                            if (item.DoubleValue() < this.m_configuration.MinPPMv)
                            {
                                item.SetValue(this.m_configuration.MinPPMv);
                            }
                            else
                            {
                                if (item.DoubleValue() > this.m_configuration.MaxPPMv)
                                {
                                    item.SetValue(this.m_configuration.MaxPPMv);
                                }
                            }
                            break;
                        case PPMw:
                            if (item.DoubleValue() < this.m_configuration.MinPPMw)
                            {
                                item.SetValue(this.m_configuration.MinPPMw);
                            }
                            else
                            {
                                if (item.DoubleValue() > this.m_configuration.MaxPPMw)
                                {
                                    item.SetValue(this.m_configuration.MaxPPMw);
                                }
                            }
                            break;
                        case SATURATION_PRESSURE:
                            // Pressure limits are compared as Pressure values, so the item and the
                            // limits can be in different units.
                            if (item.PressureValue() < this.m_configuration.MinSaturationPressure)
                            {
                                item.SetValue(this.m_configuration.MinSaturationPressure);
                            }
                            else
                            {
                                if (item.PressureValue() > this.m_configuration.MaxSaturationPressure)
                                {
                                    item.SetValue(this.m_configuration.MaxSaturationPressure);
                                }
                            }
                            break;
                        case SATURATION_TEMPERATURE:
                            if (item.TemperatureValue() < this.m_configuration.MinSaturationTemperature)
                            {
                                item.SetValue(this.m_configuration.MinSaturationTemperature);
                            }
                            else
                            {
                                if (item.TemperatureValue() > this.m_configuration.MaxSaturationTemperature)
                                {
                                    item.SetValue(this.m_configuration.MaxSaturationTemperature);
                                }
                            }
                            break;
                        case TEST_PRESSURE:
                            if (item.PressureValue() < this.m_configuration.MinTestPressure)
                            {
                                item.SetValue(this.m_configuration.MinTestPressure);
                            }
                            else
                            {
                                if (item.PressureValue() > this.m_configuration.MaxTestPressure)
                                {
                                    item.SetValue(this.m_configuration.MaxTestPressure);
                                }
                            }
                            break;
                        case TEST_TEMPERATURE:
                            if (item.TemperatureValue() < this.m_configuration.MinTestTemperature)
                            {
                                item.SetValue(this.m_configuration.MinTestTemperature);
                            }
                            else
                            {
                                if (item.TemperatureValue() > this.m_configuration.MaxTestTemperature)
                                {
                                    item.SetValue(this.m_configuration.MaxTestTemperature);
                                }
                            }
                            break;
                        case MASS_FLOW_RATE:
                            if (item.FlowRateValue() < this.m_configuration.MinFlowRate)
                            {
                                item.SetValue(this.m_configuration.MinFlowRate);
                            }
                            else
                            {
                                if (item.FlowRateValue() > this.m_configuration.MaxFlowRate)
                                {
                                    item.SetValue(this.m_configuration.MaxFlowRate);
                                }
                            }
                            break;
                        default:
                            // Names without limits, for example ones only in the table, pass
                            // through unchanged.
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// A known test setpoint is marked invalid while its probe is detected. Because the live
        /// table item is returned, that mark stays on the stored entry.
        /// </summary>
        public DataItem GetSetpointValue(string item)
        {
            lock (m_lock)
            {
                DataItem retVal = null;

                if (m_setpointTable.ContainsKey(item))
                {
                    retVal = (DataItem)m_setpointTable[item];

                    if (item == TEST_TEMPERATURE && m_TtProbeDetected)
                    {
                        retVal.SetInvalid();
                    }

                    if (item == TEST_PRESSURE && m_PtProbeDetected)
                    {
                        retVal.SetInvalid();
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// The uncertainty is rebuilt from the item's stored budget, expanded by the coverage
        /// factor. Unknown or invalid actuals yield an invalid Double item.
        /// </summary>
        public DataItem GetUncertaintyValue(string item)
        {
            lock (m_lock)
            {
                // The configured coverage factor expands the combined standard uncertainty.
                double K = m_configuration.CoverageFactor;

                DataItem uncertainty = new DataItem(item, DataItem.Type.Double);
                DataItem actual = this.GetActualValue(item);

                if (actual != null && actual.Valid)
                {
                    // Get weighted uncertainty
                    Uncertainty u = this.GetUncertainty(item);

                    // Make an Hashtable for inputs to combined expanded uncertainty
                    Hashtable valuesTable = new Hashtable();
                    // The operating-point values are rebuilt from the current actuals, in the same
                    // units and with the same names the background pass used.
                    foreach (DataItem setpoint in m_setpointList)
                    {
                        if (!setpoint.Name.Contains("Flow"))
                        {
                            double value = double.NaN;
                            switch (setpoint.DataType)
                            {
                                case DataItem.Type.Temperature:
                                    value = this.GetActualValue(setpoint.Name).TemperatureValue().Value(m_solution.GetTemperatureUnit());
                                    break;
                                case DataItem.Type.Pressure:
                                    value = this.GetActualValue(setpoint.Name).PressureValue().Value(m_solution.GetPressureUnit());
                                    break;
                                default:
                                    throw new System.ArgumentException("Invalid uncertainty type");
                            }
                            valuesTable[setpoint.Name] = value;
                        }
                    }

                    switch (actual.DataType)
                    {
                        case DataItem.Type.Temperature:
                            {
                                // Temperature uncertainties are returned as a span in °C, matching
                                // the solution's temperature unit.
                                HumidityEngineLibrary.TemperatureSpan ts = new HumidityEngineLibrary.TemperatureSpan(u.GetCombinedExpandedUncertainty(K, valuesTable), HumidityEngineLibrary.Temperature.Unit.C);
                                uncertainty = new DataItem(item, ts);
                                break;
                            }

                        case DataItem.Type.Pressure:
                            {
                                // Pressure uncertainty is reported in psia, the unit the solution
                                // was set to use.
                                HumidityEngineLibrary.PressureSpan ps = new HumidityEngineLibrary.PressureSpan(u.GetCombinedExpandedUncertainty(K, valuesTable), HumidityEngineLibrary.Pressure.Unit.psia);
                                uncertainty = new DataItem(item, ps);
                                break;
                            }

                        case DataItem.Type.Double:
                            {
                                // Dimensionless items such as %RH, PPMv and PPMw return the
                                // expanded value as a plain number.
                                uncertainty = new DataItem(item, u.GetCombinedExpandedUncertainty(K, valuesTable));
                                break;
                            }

                        default:
                            throw new System.ArgumentException("Invalid uncertainty type");
                    }

                }
                else
                {
                    uncertainty.SetInvalid();
                }

                return uncertainty;
            }
        }

        public bool SupportsErrorCodes
        {
            get
            {
                // Does not need to be locked
                return true;
            }
        }

        public ushort ErrorCode
        {
            get
            {
                lock (m_lock)
                {
                    return m_errorCode;
                }
            }
        }

        /// <summary>
        /// A code of 0 gives an empty list. The list is rebuilt from m_errorCode on each read.
        /// </summary>
        public List<string> Error
        {
            get
            {
                lock (m_lock)
                {
                    List<string> errorList = new List<string>();
                    long error;

                    // A message is added only when every bit of its mask is set in the reported
                    // code.
                    error = (m_errorCode & 0x00000001);
                    if (error == 0x00000001)
                    {
                        errorList.Add("Expansion Valve Not Closing");
                    }

                    error = (m_errorCode & 0x00000002);
                    if (error == 0x00000002)
                    {
                        errorList.Add("Flow Valve Not Closing");
                    }

                    error = (m_errorCode & 0x00000004);
                    if (error == 0x00000004)
                    {
                        errorList.Add("Low Supply Pressure");
                    }

                    error = (m_errorCode & 0x00000008);
                    if (error == 0x00000008)
                    {
                        errorList.Add("Cabinet Temperature Overrange");
                    }
                    error = (m_errorCode & 0x00000020);
                    if (error == 0x00000020)
                    {
                        errorList.Add("Reference Temperature Underrange");
                    }

                    error = (m_errorCode & 0x00000030);
                    if (error == 0x00000030)
                    {
                        errorList.Add("Reference Temperature Overrange");
                    }

                    error = (m_errorCode & 0x00000040);
                    if (error == 0x00000040)
                    {
                        errorList.Add("Test Temperature Underrange");
                    }

                    error = (m_errorCode & 0x00000050);
                    if (error == 0x00000050)
                    {
                        errorList.Add("Test Temperature Overrange");
                    }

                    error = (m_errorCode & 0x00000080);
                    if (error == 0x00000080)
                    {
                        errorList.Add("Saturation Temperature Underrange");
                    }

                    error = (m_errorCode & 0x00000090);
                    if (error == 0x00000090)
                    {
                        errorList.Add("Saturation Temperature Overrange");
                    }

                    error = (m_errorCode & 0x00000200);
                    if (error == 0x00000200)
                    {
                        errorList.Add("Test Pressure Underrange");
                    }

                    error = (m_errorCode & 0x00000300);
                    if (error == 0x00000300)
                    {
                        errorList.Add("Test Pressure Overrange");
                    }

                    error = (m_errorCode & 0x00000400);
                    if (error == 0x00000400)
                    {
                        errorList.Add("Low Range Saturation Pressure Underrange");
                    }

                    error = (m_errorCode & 0x00000500);
                    if (error == 0x00000500)
                    {
                        errorList.Add("Low Range Saturation Pressure Overrange");
                    }

                    error = (m_errorCode & 0x00000800);
                    if (error == 0x00000800)
                    {
                        errorList.Add("High Range Saturation Pressure Underrange");
                    }

                    error = (m_errorCode & 0x00000900);
                    if (error == 0x00000900)
                    {
                        errorList.Add("High Range Saturation Pressure Overrange");
                    }

                    return errorList;
                }
            }
        }

        /// <summary>
        /// An empty string means no message is pending. Each message is returned once.
        /// </summary>
        public string Message
        {
            get
            {
                // Does not need to be locked
                return m_messages.Count > 0 ? m_messages.Dequeue() : "";
            }
        }

        /// <summary>
        /// An unrecognised mode, or one never set because no setpoint or setpoint reply has arrived
        /// yet, gives "unknown".
        /// </summary>
        public string CurrentKnown
        {
            get
            {
                lock (m_lock)
                {
                    String retVal = "unknown";
                    // A mode not in the list gives "unknown".
                    switch (m_mode)
                    {
                        case HumidityDewPointMode.FROST:
                            retVal = FROST_POINT;
                            break;
                        case HumidityDewPointMode.DEW:
                            retVal = DEW_POINT;
                            break;
                        case HumidityDewPointMode.PPMV:
                            retVal = PPMv;
                            break;
                        case HumidityDewPointMode.PPMW:
                            retVal = PPMw;
                            break;
                        case HumidityDewPointMode.RH:
                            retVal = PERCENT_RH;
                            break;
                        case HumidityDewPointMode.SATURATION:
                            retVal = SATURATION_PRESSURE;
                            break;
                    }

                    return retVal;
                }
            }
        }
        #endregion

        #region GenerationControlInterface implementation

        public bool SupportsPurgeMode
        {
            get
            {
                // Does not need to be locked
                return SUPPORTS_PURGE;
            }
        }

        public bool SupportsPurgeBypassMode
        {
            get
            {
                // Does not need to be locked
                return SUPPORTS_PURGE_BYPASS;
            }
        }

        /// <summary>
        /// Because IsGenerating also needs a connection, a call made before the connection is
        /// established still queues GEN unless one is already queued.
        /// </summary>
        public void Generate()
        {
            lock (m_lock)
            {
                // Nothing is queued when already in the target state. SendStateRequest also
                // ignores a request already queued.
                if (!IsGenerating)
                {
                    m_requestedState = GENERATE;
                    // "GEN", "PUR" and "STO" are the state commands. SendStateRequest queues each
                    // at most once and raises the reply limit.
                    string command = "GEN";
                    SendStateRequest(command);
                }
            }
        }

        public void Purge()
        {
            lock (m_lock)
            {
                if (!IsPurging)
                {
                    m_requestedState = PURGE;
                    string command = "PUR";
                    SendStateRequest(command);
                }
            }
        }

        /// <summary>
        /// Purge bypass is not supported, matching SupportsPurgeBypassMode.
        /// </summary>
        public void PurgeBypass()
        {
            throw new InvalidOperationException("Purge Bypass is not supported by this generator");
        }

        public void Shutdown()
        {
            lock (m_lock)
            {
                if (!IsShutdown)
                {
                    m_requestedState = SHUTDOWN;
                    string command = "STO";
                    SendStateRequest(command);
                }
            }
        }

        /// <summary>
        /// Initialize clears this flag. Nothing in this class sets it true. DoWork reads it to
        /// decide whether event replies produce status.
        /// </summary>
        public bool ConnectionEstablished
        {
            get
            {
                return m_connectionEstablished;
            }

            // Clearing the connection also clears communication, and clearing communication also
            // clears the connection, so neither stays set alone.
            set
            {
                m_connectionEstablished = value;
                if (!m_connectionEstablished)
                {
                    m_communicationEstablished = false;
                }
            }
        }

        public bool CommunicationEstablished
        {
            get
            {
                return m_communicationEstablished;
            }

            // Setting communication false also drops the connection. Setting it true leaves the
            // connection flag as it was.
            set
            {
                m_communicationEstablished = value;
                if (!m_communicationEstablished)
                {
                    m_connectionEstablished = false;
                }
            }
        }

        #endregion
    }
}
