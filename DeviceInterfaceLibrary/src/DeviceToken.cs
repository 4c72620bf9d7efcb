/*
 * Extracts one value from a device reply. A token carries an index, an optional identifier prefix
 * and a syntax mask, and belongs to a command. TryParse checks the identifier, Tokenize cuts the
 * field out by the command's delimiter or by character position, and the dictionary turns the text
 * into a number. Temperature tokens can also yield relative humidity from the shared static
 * generator's readings. Sort orders tokens by channel and keeps the command's setup commands
 * aligned with the new indexes.
 */
using System;
using System.Collections.Generic;

using HumidityEngineLibrary;
using GeneratorInterfaceLibrary;

namespace DeviceInterfaceLibrary
{
    public class DeviceToken
    {
        #region a bit ugly

        /// <summary>
        /// 'X' marks mask positions that are skipped: leading X's move the start, and X's at either
        /// end do not count toward the length.
        /// </summary>
        public static char[] IGNORED_CHARACTERS = new char[] { 'X' };
        public static char[] LEGAL_CHARACTERS = new char[] { 'A', 'N', 'X', '±', '+', '-', '.' };

        public static char[] CONTROL_CHARACTERS = { '\r', '\n', '\t' };

        /// <summary>
        /// Shared by every token; relative humidity is computed only while it is set.
        /// </summary>
        public static GeneratorInterface GENERATOR = null;

        #endregion
        #region Sort 

        /// <summary>
        /// Sorts a copy by channel, renumbers indexes 0, 1, 2 and so on, and moves each setup
        /// command to its token's new slot. Example: channels 3 and 1 at indexes 0 and 1 with setup
        /// commands [a, b] become channels 1 then 3 with [b, a]. An empty list returns empty.
        /// </summary>
        public static List<DeviceToken> Sort(List<DeviceToken> tokens)
        {
            List<DeviceToken> sorted = new List<DeviceToken>(tokens);

            sorted.Sort(CompareTo);

            int index = 0;
            bool firstTime = false;
            List<string> setupCommands = new List<string>();

            foreach (DeviceToken token in sorted)
            {
                if (firstTime == false)
                {
                    // Copied from the first token's command before any slot is overwritten, so
                    // every lookup by old index reads the original order.
                    setupCommands = new List<string>(token.m_command.EncodedSetupCommands);

                    firstTime = true;
                }

                token.m_command.EncodedSetupCommands[index] = setupCommands[token.m_index];

                token.m_index = index++;
            }

            return sorted;
        }

        /// <summary>
        /// List.Sort is not stable, so tokens with equal channels may swap.
        /// </summary>
        private static int CompareTo(DeviceToken left, DeviceToken right)
        {
            return left.Channel.CompareTo(right.Channel);
        }

        #endregion
        #region Member Variable Declarations

        /// <summary>
        /// Field position in a delimited reply, or a character offset when there is no delimiter;
        /// -1 from the default constructor.
        /// </summary>
        private int             m_index;

        private DeviceCommand   m_command;

        /// <summary>
        /// Prefix a reply must start with before this token parses it; empty accepts any reply.
        /// </summary>
        private string          m_identifier;

        private DataItemDictionary      m_dictionary;

        private string          m_name;
        /// <summary>
        /// The mask's length, minus its edge X's, sets how many characters are taken; an empty mask
        /// takes the rest of the field.
        /// </summary>
        private string          m_syntax;
        /// <summary>
        /// Used only for ordering in Sort; -1 from every constructor that takes no channel.
        /// </summary>
        private int             m_channel;
        private DataItem.Type   m_type;
        private string          m_unit;

        /// <summary>
        /// Defaults to false, so relative humidity is off until requested.
        /// </summary>
        private bool            m_userRequestToCalculateRelativeHumidity;

        #endregion
        #region Constructors

        /// <summary>
        /// With no command, Delimiter is empty and parsing works by character position.
        /// </summary>
        public DeviceToken()
        {
            m_index     = -1;

            m_command   = null;

            m_identifier       = "";

            m_dictionary = new DataItemDictionary();

            m_name      = "";

            m_syntax    = "";

            m_channel   = -1;

            m_type      = DataItem.Type.Double;

            m_unit      = "";
        }

        public DeviceToken(DeviceCommand command, int index, string syntax, DataItemDictionary dictionary, string name, DataItem.Type type, string unit)
        {
            m_index     = index;

            m_command   = command;

            m_identifier       = "";

            m_dictionary = dictionary;

            m_name      = name;

            m_syntax    = syntax;

            m_channel   = -1;

            m_type      = type;

            m_unit      = unit;
        }

        public DeviceToken(DeviceCommand command, int index, string identifier, string syntax, DataItemDictionary dictionary, string name, DataItem.Type type, string unit)
        {
            m_index     = index;

            m_command   = command;

            m_identifier       = identifier;

            m_dictionary = dictionary;

            m_name      = name;

            m_syntax    = syntax;

            m_channel   = -1;

            m_type      = type;

            m_unit      = unit;
        }

        /// <summary>
        /// Channel tokens get an empty syntax, so they read the rest of their field.
        /// </summary>
        public DeviceToken(DeviceCommand command, int index, int channel, DataItemDictionary dictionary, string name, DataItem.Type type, string unit)
        {
            m_index     = index;

            m_command   = command;

            m_identifier      = "";

            m_dictionary = dictionary;

            m_name      = name;

            m_syntax    = "";

            m_channel   = channel;

            m_type      = type;

            m_unit      = unit;
        }

        #endregion

        #region Properties

        public int              Index                                   { get { return m_index; } }
        public int              Channel                                 { get { return m_channel; } }
        public string           Identifier
        {
            get
            {
                return m_identifier;
            }
            set
            {
                m_identifier = value;
            }
        }

        public DataItemDictionary Dictionary                            { get { return m_dictionary; } }
        public string           Name                                    { get { return m_name; } }
        public string           Syntax                                  { get { return m_syntax; } }
        public DataItem.Type    DataType                                { get { return m_type; } }
        public string           Unit                                    { get { return m_unit; } }

        public bool UserRequestToCalculateRelativeHumidity
        {
            get
            {
                return m_userRequestToCalculateRelativeHumidity;
            }
            set
            {
                m_userRequestToCalculateRelativeHumidity = value;
            }
        }

        public bool AlsoCalculateRelativeHumidity
        {
            get
            {
                // Needs a generator and a temperature token, and the user must ask; with a low humidity
                // generator it is never done.
                return ((GENERATOR != null) 
                        && (GENERATOR.IsLowHumidityGenerator == false)
                        && (m_type == DataItem.Type.Temperature)
                        && UserRequestToCalculateRelativeHumidity);
            }
        }

        /// <summary>
        /// Returns NaN unless relative humidity applies and the generator is generating. Otherwise
        /// it combines the generator's saturation temperature and pressure with the given
        /// temperature and the chamber pressure, falling back to test pressure when chamber
        /// pressure is null. The result is clamped to 0..100, so 103.2 becomes 100.
        /// </summary>
        public double RelativeHumidity(Temperature Tc)
        {
            double Uc = double.NaN;

            if (AlsoCalculateRelativeHumidity && GENERATOR.IsGenerating)
            {
                #region Create Humidity Engine

                Temperature Ts = GENERATOR.GetActualValue("Saturation Temperature").TemperatureValue();
                Pressure    Ps = GENERATOR.GetActualValue("Saturation Pressure").PressureValue();

                Pressure    Pc = GENERATOR.GetActualValue("Chamber Pressure").PressureValue();

                if (Pc == null)
                {
                    Pc = GENERATOR.GetActualValue("Test Pressure").PressureValue();
                }

                HumidityEngine engine    =   HumidityEngine.CreateGivenTwoTemperatureTwoPressure(Ts,Ps,Tc,Pc,1.0);

                #endregion
                #region Compute Relative Humidity

                Uc = engine.GetPercentRelativeHumidity().Value();

                if (Uc > 100.0)
                {
                    Uc = 100.0;
                }
                else if (Uc < 0.0)
                {
                    Uc = 0.0;
                }

                #endregion
            }

            return Uc;
        }

        #endregion
        #region Parse and Tokenize

        /// <summary>
        /// Returns false with a null item only when the identifier does not match. Otherwise it
        /// returns true, even when the dictionary yields NaN, in which case the item is marked
        /// invalid.
        /// </summary>
        public bool TryParse(string input, out DataItem item)
        {
            bool identified;

            if (IdentifierMatches(input))
            {
                #region Tokenize and convert

                string sub = Tokenize(input);

                double meaning = m_dictionary.HardwarePhraseToMeaning(sub);

                item = new DataItem(m_name, m_type, meaning, m_unit);

                if (Double.IsNaN(meaning))
                {
                    item.SetInvalid();
                }

                item.Dictionary = m_dictionary;

                #endregion

                identified = true;
            }
            else
            {
                #region Didn't identify with provided syntax

                item = null;

                identified = false;

                #endregion
            }

            return identified;
        }

        /// <summary>
        /// Example with delimiter ",": input "12.5,30.1" at index 1 gives the field "30.1", and an
        /// index past the last field gives "". The mask's start and length are then applied to that
        /// field.
        /// </summary>
        private string Tokenize(string input)
        {
            string token = input;

            string inputDelimited;
            string[] tokens;

            int startIndex;
            int length;

            if (Delimiter != "")
            {
                // Delimiters become '~' before splitting, so a '~' already in the input also
                // separates fields.
                inputDelimited = input.Replace(Delimiter, "~");

                tokens = inputDelimited.Split('~');

                token = (m_index > (tokens.Length - 1)) ? "" : tokens[m_index];
            }

            startIndex = StartIndex;

            length = Length(token, startIndex);

            // Math.Min keeps Substring in range; a start past the end yields "", because Length is
            // then 0.
            return token.Substring(Math.Min(startIndex, token.Length), length);
        }

        /// <summary>
        /// Clamps the length to 0..remaining; for example, field "12" with start 5 gives remaining
        /// -3 and a length of 0.
        /// </summary>
        private int Length(string token, int startIndex)
        {
            int remaining = token.Length - startIndex;

            int length = (m_syntax == "") ? remaining :  m_syntax.Trim(IGNORED_CHARACTERS).Length;

            if (length > remaining)
            {
               length = remaining;
            }

            if (length < 0)
            {
                length = 0;
            }

            return length;
        }

        /// <summary>
        /// Without a delimiter the index is itself a character offset, and leading X's add to it.
        /// Example: index 0, mask "XXNN" and reply "AB1234" give start 2 and length 2, so the
        /// result is "12".
        /// </summary>
        private int StartIndex
        {
            get
            {
                string trimmed  = m_syntax.TrimStart(IGNORED_CHARACTERS);
                int beyondDel   = (Delimiter == "") ? m_index : 0;

                return beyondDel + (m_syntax.Length - trimmed.Length); 
            }
        }

        private string Delimiter
        {
            get
            {
                string delimiter = (m_command != null) ? m_command.Delimiter : "";

                return delimiter;
            }
        }

        /// <summary>
        /// Leading \r, \n and \t are ignored, and the reply must be longer than the identifier; for
        /// example, "T1" matches "\r\nT1=23.4" but not "T1" alone.
        /// </summary>
        private bool IdentifierMatches(string input)
        {
            bool matches = false;

            if (m_identifier == "")
            {
                matches = true;
            }
            else if (input.TrimStart(CONTROL_CHARACTERS).Length > m_identifier.Length)
            {
                string actual = input.TrimStart(CONTROL_CHARACTERS);

                actual = actual.Substring(0, m_identifier.Length);

                matches = (actual == m_identifier);
            }

            return matches;
        }

        #endregion
    }
}
