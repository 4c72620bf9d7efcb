/*
 * Holds one device command in an encoded text form and hands out decoded strings ready to send. In
 * the encoded form, carriage return, line feed and tab are written as the placeholders <CR>, <LF>
 * and <T>. The Encoded properties store and return the placeholder text as it is kept in
 * configuration. Command, SetupCommands, DataEOT and Delimiter decode that text on every read
 * through the static Decode. Encode and Decode are opposite passes over DECODER_RING.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using GeneratorInterfaceLibrary;

namespace DeviceInterfaceLibrary
{
    public class DeviceCommand
    {
        /// <summary>
        /// Each pair holds the placeholder first and the control character second, and Encode and
        /// Decode walk the pairs in this order.
        /// </summary>
        public static string[][] DECODER_RING = { new string[] { "<CR>", "\r" },
                                                  new string[] { "<LF>", "\n" },
                                                  new string[] { "<T>", "\t" }};

        private List<string> m_encodedCommands;
        private List<string> m_encodedSetupCommands;

        private string m_encodedDataEOT;

        private List<DeviceToken> m_tokens;
        private string m_delimiter;
 
        public DeviceCommand()
        {
            m_encodedDataEOT = "";
            m_encodedCommands = new List<string>();
            m_encodedSetupCommands = new List<string>();
            // A fresh command starts with one empty setup command and one default token, so each
            // list has an entry before configuration fills it.
            m_encodedSetupCommands.Add("");

            m_tokens = new List<DeviceToken>();
            m_tokens.Add(new DeviceToken());

            m_delimiter = "";
        }

        public string Command
        {
            get
            {
                string retValue = "";
                List<string> decodedCMDs = Decode(m_encodedCommands);

                // Decoded commands are joined with no separator, so any line endings sent to the
                // device must come from placeholders such as <CR><LF> inside the command text.
                foreach(string cmd in decodedCMDs)
                {
                    retValue += cmd;
                }

                return retValue;
            }
        }

        public string EncodedCommand
        {
            get
            {
                string retValue = "";
                foreach (string cmd in m_encodedCommands)
                {
                    // Every entry gets a trailing newline, so the list A, B becomes A newline B
                    // newline.
                    retValue += cmd + System.Environment.NewLine;
                }

                return retValue;
            }
            set
            {
                // Newlines become '~' so the text can be split on one character, which means a '~'
                // already in the text also splits. Text that ends in a newline yields a final
                // empty entry, which adds nothing to Command.
                string holdPlace = value.Replace(System.Environment.NewLine, "~");

                string[] delimiter = new string[] { "~" };
                m_encodedCommands = new List<string>(holdPlace.Split(delimiter[0].ToCharArray()));

            }
        }

        public List<string> EncodedCommands
        {
            // The stored list itself is returned, so changes made through it change this command.
            get { return m_encodedCommands; }
            set 
            { 
                m_encodedCommands = value;
            }
        }

        public List<string> SetupCommands
        {
            get 
            {
                return Decode(m_encodedSetupCommands); 
            }
        }

        public List<string> EncodedSetupCommands
        {
            get { return m_encodedSetupCommands; }
            set
            {
                m_encodedSetupCommands = value;
            }
        }

        public string DataEOT
        {
            get { return DeviceCommand.Decode(m_encodedDataEOT); }
        }

        public string EncodedDataEOT
        {
            get { return m_encodedDataEOT; }
            set { m_encodedDataEOT = value; }
        }

        public string Delimiter
        {
            get { return DeviceCommand.Decode(m_delimiter); }
        }

        public string EncodedDelimiter
        {
            get { return m_delimiter; }
            set { m_delimiter = value; }
        }

        public List<DeviceToken> Tokens
        {
            get { return m_tokens; }
            set { m_tokens = value; }
        }


        public static string Encode(string value)
        {
            string retValue = value;

            foreach (string[] pair in DECODER_RING)
            {
                if (retValue.Contains(pair[1]))
                {
                    retValue = retValue.Replace(pair[1], pair[0]);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Example: "MEAS?&lt;CR&gt;&lt;LF&gt;" becomes MEAS? followed by a carriage return and a
        /// line feed.
        /// </summary>
        public static string Decode(string value)
        {
            string retValue = value;

            foreach (string[] pair in DECODER_RING)
            {
                if (retValue.Contains(pair[0]))
                {
                    retValue = retValue.Replace(pair[0], pair[1]);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Returns a new list of decoded strings and leaves the stored encoded list unchanged.
        /// </summary>
        private List<string> Decode(List<string> values)
        {
            List<string> retValue = new List<string>();

            foreach (string value in values)
            {
                retValue.Add(Decode(value));
            }

            return retValue;
        }
    }
}
