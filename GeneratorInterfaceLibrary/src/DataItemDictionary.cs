/*
 * Translates text read from hardware into numbers, and numbers into user-facing text. Add
 * registers an exact hardware phrase with its meaning, plus a user phrase for that meaning.
 * HardwarePhraseToMeaning tries that table first and otherwise parses the phrase as a number and
 * runs it through the calibration. MeaningToUserPhrase maps a meaning back to its user phrase.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using HumidityEngineLibrary;

namespace GeneratorInterfaceLibrary
{
    public class DataItemDictionary
    {
        private Hashtable m_hardwareDefinitions;
        private Hashtable m_userDefinitions;

        private DataItemCalibration m_cal;

		public DataItemDictionary()
		{
			m_hardwareDefinitions = new Hashtable();
            m_userDefinitions = new Hashtable();
            m_cal = new DataItemCalibration();
		}

        public void Add(string hardwarePhrase, double meaning, string userPhrase)
        {
            if (hardwarePhrase == null)
            {
                throw new System.ArgumentException("Hardware phrase cannot be Null");
            }
            if (userPhrase == null)
            {
                throw new System.ArgumentException("User phrase cannot be Null");
            }

            // Hashtable.Add throws on a repeated key. A repeated meaning fails on the second Add,
            // after the hardware entry has already been stored.
            m_hardwareDefinitions.Add(hardwarePhrase, meaning);
            m_userDefinitions.Add(meaning, userPhrase);
        }

        public DataItemCalibration Calibration
        {
            set { m_cal = value; }
            get { return m_cal; }
        }

        public double HardwarePhraseToMeaning(string phrase)
        {
            double meaning;
            // A mapped phrase returns its meaning as stored, without calibration. The match is
            // exact and case-sensitive.
            if (m_hardwareDefinitions.ContainsKey(phrase))
            {
                meaning = (double)(m_hardwareDefinitions[phrase]);
            }
            else
            {
                phrase = phrase.Trim();
                // Interior spaces become zeros, so "1 5" parses as 105.
                phrase = phrase.Replace(" ", "0");

                if (double.TryParse(phrase, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out meaning))
                {
                    meaning = m_cal.CalibratedValue(meaning);
                }
                else
                {
                    // Text that is neither mapped nor numeric yields NaN rather than an exception.
                    meaning = double.NaN;
                }
            }
            return meaning;
        }

        public string MeaningToUserPhrase(double meaning)
        {
            // An unknown meaning gives an empty string, and the lookup compares doubles exactly.
            string phrase = "";
            if (m_userDefinitions.ContainsKey(meaning))
            {
                phrase = (string)(m_userDefinitions[meaning]);
            }
            return phrase;
        }

        public Hashtable UserDefinitions
        {
            get { return m_userDefinitions; }
        }

        public Hashtable HardwareDefinitions
        {
            get { return m_hardwareDefinitions; }
        }

        public List<double> X { get { return m_cal.X; } }
        public List<double> Y { get { return m_cal.Y; } }
   }
}
