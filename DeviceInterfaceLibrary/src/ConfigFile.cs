/*
 * Holds one device's settings as read from a setup file: serial-port parameters, NI-488.2 board
 * and address settings, a polling interval, and a list of command groups. Each CommandFile groups
 * its commands and setup commands with the DataEOT and Delimiter strings and the TokenFile entries
 * for its reply. Each TokenFile describes one value: its phrases, its name, syntax, unit and data
 * type. Fields without an initializer start at their type's default, so Parity and Handshake are
 * None, DtrEnable is false and Board_ID is 0.
 */
using System.Collections.Generic;
using System.IO.Ports;

using GeneratorInterfaceLibrary;

#pragma warning disable 0649 // (since some fields are not set.)

namespace DeviceInterfaceLibrary
{
    /// <summary>
    /// Fields as stored in a setup file. The serial fields apply to serial-port devices; Board_ID,
    /// the addresses and IO_Timeout apply to NI-488.2 (GPIB) devices.
    /// </summary>
    public class ConfigFile
    {
        public class TokenFile
        {
            /// <summary>
            /// Index and Channel both start at -1 rather than 0.
            /// </summary>
            public int                      Index                                           =   -1;
            public int                      Channel                                         =   -1;

            public string                   Identifier                                      =   "";

            public List<string>             HardwarePhrases                                 =   new List<string>();
            public List<double>             Meanings                                        =   new List<double>();

            public List<string>             UserPhrases                                     =   new List<string>();
            public List<double>             X                                               =   new List<double>();
            public List<double>             Y                                               =   new List<double>();

            public string                   Name                                            =   "";

            public string                   Syntax                                          =   "";

            /// <summary>
            /// A token is read as a Double unless its entry sets another DataItem type.
            /// </summary>
            public DataItem.Type            DataType                                        =   DataItem.Type.Double;

            public string                   Unit                                            =   "";

            /// <summary>
            /// Only asks for relative humidity; DeviceToken.AlsoCalculateRelativeHumidity also
            /// needs a generator that is not a low humidity one and a number token.
            /// </summary>
            public bool                     UserRequestToCalculateRelativeHumidity;
        }

        public class CommandFile
        {
            public List<string>             Commands                                        =   new List<string>();

            public string                   DataEOT                                         =   "";
            public string                   Delimiter                                       =   "";

            public List<string>             SetupCommands                                   =   new List<string>();

            /// <summary>
            /// Tokens starts empty, so a command group may list commands without any tokens.
            /// </summary>
            public List<TokenFile>          Tokens                                          =   new List<TokenFile>();
        }

        /// <summary>
        /// DeviceType stays Unknown until a setup file gives another DeviceTypes value.
        /// </summary>
        public DeviceTypes                      DeviceType                                  =   DeviceTypes.Unknown;
        public string                           DeviceName                                  =   "Device";

        public string                           PortName                                    =   "COM1";
        /// <summary>
        /// With the defaults the port runs at 2400 baud with 8 data bits, one stop bit, no parity
        /// and no handshake.
        /// </summary>
        public int                              BaudRate                                    =   2400;
        public int                              DataBits                                    =   8;
        public StopBits                         StopBits                                    =   StopBits.One;
        public Parity                           Parity;
        public Handshake                        Handshake;

        /// <summary>
        /// RTS is raised by default while DTR is not.
        /// </summary>
        public bool                             RtsEnable                                   =   true;
        public bool                             DtrEnable;

        /// <summary>
        /// Commands starts as an empty list of command groups.
        /// </summary>
        public List<CommandFile>                Commands                                    =   new List<CommandFile>();

        /// <summary>
        /// Polling interval in milliseconds.
        /// </summary>
        public int                              AccessInterval                              =   1500; // milliseconds

        /// <summary>
        /// With the defaults a GPIB device uses board 0, primary address 9 and secondary address 0.
        /// </summary>
        public int                              Board_ID;
        public byte                             PrimaryAddress                              =   9;
        public byte                             SecondaryAddress;
        /// <summary>
        /// IO_Timeout defaults to the NI-488.2 value T1s, a one-second timeout.
        /// </summary>
        public NationalInstruments.NI4882.TimeoutValue IO_Timeout                           =   NationalInstruments.NI4882.TimeoutValue.T1s;
    }

}
