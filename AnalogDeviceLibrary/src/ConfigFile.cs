using System.Collections.Generic;

namespace AnalogDeviceLibrary
{
    /// <summary>
    /// Analog device configuration settings
    /// </summary>
    public class ConfigFile
    {
        /// <summary>
        /// Device control name
        /// </summary>
        public string DeviceName = "Agilent 34970A";

        /// <summary>
        /// Device identification command string
        /// </summary>
        public string IdCommand = "*idn?";

        /// <summary>
        /// Device identification response string
        /// </summary>
        public string IdResponse = "34970A";

        /// <summary>
        /// Device clear command string
        /// </summary>
        public string ClearCommand = "*cls";

        /// <summary>
        /// Device reset command string
        /// </summary>
        public string ResetCommand = "*rst";

        /// <summary>
        /// Start the string containing list of analog device channels
        /// </summary>
        public string ChannelListStart = "Route:Scan (@";

        /// <summary>
        /// Delimiter that will be placed between value device channels
        /// </summary>
        public string ChannelListDelimiter = ",";

        /// <summary>
        /// End the string containing list of analog device channels
        /// </summary>
        public string ChannelListEnd = ")<CR><LF>";

        /// <summary>
        /// List of analog device channels
        /// </summary>
        public int[] AnalogChannels =
        {
            101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 120,
            201, 202, 203, 204, 205, 206, 207, 208, 209, 210, 211, 212, 213, 214, 215, 216, 217, 218, 219, 220,
            301, 302, 303, 304, 305, 306, 307, 308, 309, 310, 311, 312, 313, 314, 315, 316, 317, 318, 319, 320
        };

        /// <summary>
        /// List of analog device channels that support 4 wire analog
        /// </summary>
        public int[] Analog4WireChannels =
        {
            101, 102, 103, 104, 105, 106, 107, 108, 109, 110,
            201, 202, 203, 204, 205, 206, 207, 208, 209, 210,
            301, 302, 303, 304, 305, 306, 307, 308, 309, 310
        };

        /// <summary>
        /// List of analog device channels that support input current analog
        /// </summary>
        public int[] AnalogCurrentChannels =
        {
            121, 122, 221, 222, 321, 322
        };

        /// <summary>
        /// List of device function names
        /// </summary>
        public string[] AnalogFunction =
        {
            "Volts DC", "Volts AC", "Resistance", "4 Wire Resistance", "Temperature Thermocouple",
            "Temperature RTD (2 Wire)", "Temperature RTD (4 Wire)", "Temperature Thermistor",
            "DC Current", "AC Current"
        };

        /// <summary>
        /// List of device function names setup strings
        /// </summary>
        public string[] AnalogFunctionSetup =
        {
            "Conf:volt:DC ", "Conf:volt:AC ", "Conf:Res ", "Conf:Fres ", "Conf:Temp TC,",
            "Conf:Temp RTD,", "Conf:Temp FRTD,", "Conf:Temp THER,",
            "Conf:Curr:DC ", "Conf:Curr:AC "
        };

        /// <summary>
        /// List of device function names config strings
        /// </summary>
        public string[] AnalogFunctionConfig =
        {
            ":Volt:DC:NPLC 10,", ":Volt:AC:Band 20,", ":Res:NPLC 10,", ":Fres:NPLC 10,", ":Unit:Temp ",
            ":Unit:Temp ", ":Unit:Temp ", ":Unit:Temp ", ":Curr:DC:NPLC 10,", ":Curr:AC:Band 20,"
        };

        /// <summary>
        /// List of voltage range names
        /// </summary>
        public string[] AnalogVoltageRange =
        {
            "300 V", "100 V", "10 V", "1 V", "100 mV"
        };

        /// <summary>
        /// List of voltage range setup strings
        /// </summary>
        public string[] AnalogVoltageRangeSetup =
        {
            "Max,", "100,", "10,", "1,", ".1,"
        };

        /// <summary>
        ///  List of resistance range names
        /// </summary>
        public string[] AnalogResistanceRange =
        {
            "100 MΩ", "10 MΩ", "1 MΩ", "100 kΩ", "10 kΩ", "1 kΩ", "100 Ω"
        };

        /// <summary>
        /// List of resistance range setup strings
        /// </summary>
        public string[] AnalogResistanceRangeSetup =
        {
            "Max,", "1E7,", "1E6,", "1E5,", "1E4,", "1E3,", "100,"
        };

        /// <summary>
        /// List of thermocouple range names
        /// </summary>
        public string[] AnalogThermocoupleRange =
        {
            "T type", "S type", "R type", "N type", "K type", "J type", "E type", "B type"
        };

        /// <summary>
        /// List of thermocouple range setup strings
        /// </summary>
        public string[] AnalogThermocoupleRangeSetup =
        {
            "T,", "S,", "R,",  "N,", "K,", "J,", "E,", "B,"
        };

        /// <summary>
        /// List of RTD range names
        /// </summary>
        public string[] AnalogRTD_Range =
        {
            "100 ohms, 91", "100 ohms, 85"

        };

        /// <summary>
        /// List of RTD range setup strings
        /// </summary>
        public string[] AnalogRTD_RangeSetup =
        {
            "91,", "85,"
        };

        /// <summary>
        /// List of thermistor range names
        /// </summary>
        public string[] AnalogThermistorRange =
        {
            "10k", "5k", "2.2k"

        };

        /// <summary>
        /// List of thermistor range setup strings
        /// </summary>
        public string[] AnalogThermistorRangeSetup =
        {
            "10000,", "5000,", "2252,"
        };

        /// <summary>
        /// List of current range names
        /// </summary>
        public string[] AnalogCurrentRange =
        {
            "1 A", "100 mA", "10 mA"

        };

        /// <summary>
        /// List of current range setup strings
        /// </summary>
        public string[] AnalogCurrentRangeSetup =
        {
            "1,", ".1,", ".01,"
        };
    }
}
