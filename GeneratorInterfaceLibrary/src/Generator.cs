using System;
using System.Collections.Generic;
using System.IO.Ports;
using NationalInstruments.NI4882;

using HumidityEngineLibrary;

namespace GeneratorInterfaceLibrary
{
    /// <summary>
    /// Limits, timeouts and connection settings that a generator implementation reads through
    /// Initialize.
    /// </summary>
    public interface GeneratorConfigurationInterface
    {
        // These properties/methods must be defined by all interfaces.

        int NormalTimeoutMultiplier { get; set; }

        /// <summary>
        /// The maximum amount of time to wait for a response from the generator.
        /// This is a TimeSpan based interval derived from the given access interval
        /// so that it is dynamic.
        /// </summary>
        TimeSpan NormalTimeoutInterval(int accessInterval);

        /// <summary>
        /// The maximum amount of time to wait for a response from the generator when
        /// changing modes such as generate to purge. This is a separate timeout value
        /// due to the fact that mode changes generally take much longer than just a
        /// setpoint response.
        /// </summary>
        TimeSpan ModeSwitchTimeoutInterval { get; set; }

        /// <summary>
        /// The maximum allowed frost point
        /// </summary>
        Temperature MaxFrostPoint { get; set; }

        /// <summary>
        /// The minimum allowed frost point
        /// </summary>
        Temperature MinFrostPoint { get; set;}

        /// <summary>
        /// The maximum allowed dew point
        /// </summary>
        Temperature MaxDewPoint { get; set; }

        /// <summary>
        /// The minimum allowed dew point
        /// </summary>
        Temperature MinDewPoint { get; set; }

        /// <summary>
        /// The maximum allowed %RH
        /// </summary>
        double MaxRH { get; set; }

        /// <summary>
        /// The minimum allowed %RH
        /// </summary>
        double MinRH { get; set; }

        /// <summary>
        /// The maximum allowed ppmv
        /// </summary>
        double MaxPPMv { get; set; }

        /// <summary>
        /// The minimum allowed ppmv
        /// </summary>
        double MinPPMv { get; set; }

        /// <summary>
        /// The maximum allowed ppmw
        /// </summary>
        double MaxPPMw { get; set; }

        /// <summary>
        /// The minimum allowed ppmw
        /// </summary>
        double MinPPMw { get; set; }

        /// <summary>
        /// The maximum allowed saturation pressure
        /// </summary>
        Pressure MaxSaturationPressure { get; set; }

        /// <summary>
        /// The minimum allowed saturation pressure
        /// </summary>
        Pressure MinSaturationPressure { get; set; }

        /// <summary>
        /// The maximum allowed saturation temperature
        /// </summary>
        Temperature MaxSaturationTemperature { get; set; }

        /// <summary>
        /// The minimum allowed saturation temperature
        /// </summary>
        Temperature MinSaturationTemperature { get; set; }

        /// <summary>
        /// The maximum allowed temperature of the chamber(s) produced by the generator
        /// </summary>
        Temperature MaxTestTemperature { get; set; }

        /// <summary>
        /// The minimum allowed temperature of the chamber(s) produced by the generator
        /// </summary>
        Temperature MinTestTemperature { get; set; }

        /// <summary>
        /// The maximum allowed pressure of the chamber(s) produced by the generator
        /// </summary>
        Pressure MaxTestPressure { get; set; }

        /// <summary>
        /// The minimum allowed pressure of the chamber(s) produced by the generator
        /// </summary>
        Pressure MinTestPressure { get; set; }

        /// <summary>
        /// The maximum allowed flow rate of the generator
        /// </summary>
        FlowRate MaxFlowRate { get; set; }

        /// <summary>
        /// The minimum allowed flow rate of the generator
        /// </summary>
        FlowRate MinFlowRate { get; set; }

        /// <summary>
        /// definition of the serial port to use.
        /// </summary>
        SerialPort CommPort { get; set; }

        /// <summary>
        /// Read-only factor exposed by the configuration. Its use is left to each implementation.
        /// </summary>
        double CoverageFactor { get; }

        /// <summary>
        /// The collection of uncertainty ranges for the generator
        /// </summary>
        List<UncertaintyRange> Uncertainties { get; set; }

        /// <summary>
        /// gets/sets the access interval that is used to determine the timeout
        /// setting as the user toggles the mode of the generator through the app.
        /// This is part of the downsampling feature of the app.
        /// </summary>
        int AccessIntervalMilliSeconds { get; set; }

        /// <summary>
        /// Whether this generator allows access via GPIB
        /// </summary>
        bool SupportsGPIB { get; }

        /// <summary>
        /// Whether this generator allows access via COM ports (serial)
        /// </summary>
        bool SupportsSerial { get; }

        /// <summary>
        /// Gets/Sets a value indicating whether this generator is accessed via GPIB
        /// </summary>
         bool UseGPIB { get; set; }

        /// <summary>
        /// Gets/Sets a value indicating whether this generator is accessed via COM ports (serial)
        /// </summary>
        bool UseSerial { get; set; }

        /// <summary>
        /// Gets the GPIB Device
        /// </summary>
        Device GPIB { get; }

        /// <summary>
        /// GetsSets the GPIB Board_ID of the generator 
        /// </summary>
        Int32 Board_ID { get; set; }

        /// <summary>
        /// Gets/Sets the GPIB PrimaryAddress of the generator 
        /// </summary>
        byte PrimaryAddress { get; set; }

        /// <summary>
        /// Gets/Sets the GPIB SecondaryAddress of the generator, set it to
        /// zero to disable/clear it.
        /// </summary>
        byte SecondaryAddress { get; set; }
    }

    /// <summary>
    /// Contract every humidity generator driver implements. Initialize supplies the configuration,
    /// Open and Close bracket the connection, and DoWork carries out one transfer per call, whose
    /// outcome is reported through Status.
    /// </summary>
    public interface GeneratorInterface
    {
        // These properties control the specific configuration of the generator in question.
        /// <summary>
        /// For each generator this configuration must be set
        /// </summary>
        /// <param name="config">GeneratorConfigurationInterface</param>
        void Initialize(GeneratorConfigurationInterface config);

        /// <summary>
        /// performs any specific open actions
        /// </summary>
        void Open();

        /// <summary>
        /// performs any specific close actions
        /// </summary>
        void Close();

        // Access methods are used to get/set values

        /// <summary>
        /// performs a single data transfer with the generator, called from the main application
        /// </summary>
        void DoWork();

        /// <summary>
        /// The status of generator returned from the Do_Work method. This allows a way
        /// to do async downsampling.
        /// </summary>
        DoWorkStatus Status
        {
            // Read after DoWork, which lets the caller poll the result of a transfer instead of
            // waiting on it.
            get;
        }

        /// <summary>
        /// The value of each individual interface's access interval. This interval represents
        /// the amount of time between each communication transaction with the generator. Upon
        /// startup this value is set via constructor - note it can be user-selected up to $n$
        /// times the constructor set value, where $n$ is the downsample count.
        /// </summary>
        int Interval { get; }

        /// <summary>
        /// The given name of the type of generator
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Due to the way the generator's are "slaved" among themselves, they must know if/when 
        /// they are a two pressure generator so that they configure their items appropriately.
        /// </summary>
        bool IsTwoPressureGenerator { get; }

        /// <summary>
        /// Due to the way the generator's are "slaved" among themselves, they must know if/when 
        /// they are slaved to a low humidity generator so that they configure their items appropriately.
        /// </summary>
        bool IsLowHumidityGenerator { get; }

        /// <summary>
        /// A collection of the known values that the generator allows to be setup as setpoints. Due to the
        /// fact that the generator can or can not always support different "known" values for 
        /// setpoints, this returns a collection of such. The use of these known values are then configured
        /// via the use of NormalKnown to simplify the knowledge needed to access a particular generator.
        /// </summary>
        List<string> SupportedKnownItems { get; }

        /// <summary>
        /// A collection of the uncertainty values that the generator supports.
        /// </summary>
        List<string> SupportedUncertaintyItems { get; }

        /// <summary>
        /// Names accepted as calibrationType by GetCalibrationItems and the two SetCalibrationItem
        /// methods.
        /// </summary>
        List<string> SupportedCalibrationTypes { get; }

        /// <summary>
        /// The maximum number of support items/measurements of any kind that this generator supports.
        /// </summary>
        double MaxSupportedCalibrationPoints { get; }

        /// <summary>
        /// The minimum number of support items/measurements of any kind that this generator supports.
        /// </summary>
        double MinSupportedCalibrationPoints { get; }

        /// <summary>
        /// Returns the calibration entries that belong to the given calibration type.
        /// </summary>
        List<CalibrationItem> GetCalibrationItems(String calibrationType);

        /// <summary>
        /// Stores the item as raw X/Y curve data for the given type.
        /// </summary>
        void SetCalibrationItemInOrginalFormat(String calibrationType, CalibrationItem calibrationItem);

        /// <summary>
        /// Stores the item in coefficient form for the given type, as opposed to the raw X/Y form
        /// above.
        /// </summary>
        void SetCalibrationItemInPolynomialFormat(
            String calibrationType, 
            CalibrationItem calibrationItem);

        /// <summary>
        /// Persists the coefficients set through the methods above.
        /// </summary>
        void SaveCalibrationCoefficients();

        /// <summary>
        /// The item is passed by ref, so an implementation may replace the caller's DataItem, for
        /// example with the value it actually applied.
        /// </summary>
        void SetSetpointValue(ref DataItem item);

        /// <summary>
        /// Passed by ref so that the caller's item can be replaced with one clamped to the
        /// configured Min/Max limits.
        /// </summary>
        void LimitSetpointValue(ref DataItem item);

        /// <summary>
        /// The setpoints currently held by the generator, one DataItem per supported quantity.
        /// </summary>
        List<DataItem> Setpoints
        {
            get;
        }

        /// <summary>
        /// The measured values, in the same DataItem form as Setpoints.
        /// </summary>
        List<DataItem> Actuals
        {
            get;
        }

        /// <summary>
        /// Time since the run started, as distinct from ElapsedPointTime, which covers only the
        /// current point.
        /// </summary>
        TimeSpan ElapsedRunTime { get; }

        TimeSpan ElapsedPointTime { get; }

        /// <summary>
        /// Looks up a single value by its item name. The item strings should match names listed in
        /// SupportedKnownItems or SupportedUncertaintyItems.
        /// </summary>
        DataItem GetSetpointValue(String item);

        DataItem GetActualValue(String item);

        DataItem GetRawValue(String item);

        DataItem GetUncertaintyValue(String item);

        /// <summary>
        /// When false, ErrorCode carries no meaning, and callers should rely on Error and Message
        /// instead.
        /// </summary>
        bool SupportsErrorCodes { get; }

        ushort ErrorCode { get; }

        List<String> Error { get; }

        String Message { get; }

        /// <summary>
        /// The known item currently selected as the setpoint basis, one of SupportedKnownItems.
        /// </summary>
        String CurrentKnown { get; }

        /// <summary>
        /// Callers should check this before calling Purge, and SupportsPurgeBypassMode before
        /// calling PurgeBypass.
        /// </summary>
        bool SupportsPurgeMode { get; }

        bool SupportsPurgeBypassMode { get; }

        void Generate();

        void Purge();

        void PurgeBypass();

        void Shutdown();

        /// <summary>
        /// Kept separate from CommunicationEstablished, so that an open link can be told apart from
        /// a link that is actually exchanging data.
        /// </summary>
        bool ConnectionEstablished { get; set; }

        bool CommunicationEstablished { get; set; }

        /// <summary>
        /// Each mode has three flags. "Is" is the present state, "Was" is the previous state, and
        /// "Requested" marks a mode switch asked for but not yet confirmed. Such a switch is
        /// allowed to take up to ModeSwitchTimeoutInterval.
        /// </summary>
        bool IsGenerating { get; }
        bool WasGenerating { get; }
        bool RequestedGenerating { get; }

        bool IsPurging { get; }
        bool WasPurging { get; }
        bool RequestedPurging { get; }

        bool IsPurgingBypass { get; }
        bool WasPurgingBypass { get; }
        bool RequestedPurgingBypass { get; }

        bool IsShutdown { get; }
        bool WasShutdown { get; }
        bool RequestedShutdown { get; }

        /// <summary>
        /// Sends a free-form command string straight to the generator.
        /// </summary>
        void SendConsoleCommand(String command);
    }
}
