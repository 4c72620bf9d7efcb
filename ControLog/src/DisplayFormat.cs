using System;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    /// <summary>
    /// Class that defines various formats to displaying results and entries on a form
    /// </summary>
    public class DisplayFormat
    {
        /// <summary>
        /// Format an uncertainty entry
        /// </summary>
        /// <param name="entry">tbe value to format, type is always double</param>
        /// <param name="numberOfDigits">The total number of digits to show.</param>
        /// <param name="numberOfTrialingZeros">
        /// The number of trialing zeros allowed before using Scientific notation.
        /// </param>
        /// <param name="FitScientificNotation">If too large a number, show in scientific notation</param>
        /// <returns>formatted string</returns>
        public static string FormatUncertainty(object entry, int numberOfDigits, int numberOfTrialingZeros, bool FitScientificNotation)
        {
            double value = Math.Abs((double)entry);
            string text = Format(value, numberOfDigits, numberOfTrialingZeros, FitScientificNotation);
            if (!double.IsInfinity(value) && !double.IsNaN(value)) { text = "±" + text; }
            return text;
        }

        /// <summary>
        /// Format an error entry
        /// </summary>
        /// <param name="entry">tbe value to format, type is always double</param>
        /// <param name="numberOfDigits">The total number of digits to show.</param>
        /// <param name="numberOfTrialingZeros">
        /// The number of trialing zeros allowed before using Scientific notation.
        /// </param>
        /// <param name="FitScientificNotation">If too large a number, show in scientific notation</param>
        /// <returns>formatted string</returns>
        public static string FormatError(object entry, int numberOfDigits, int numberOfTrialingZeros, bool FitScientificNotation)
        {
            double value = (double)entry;
            string text = Format(Math.Abs(value), numberOfDigits, numberOfTrialingZeros, FitScientificNotation);
            if (!double.IsInfinity(value) && !double.IsNaN(value))
            {
                if (value < 0) { text = "-" + text; }
                else { text = "+" + text; }
            }
            return text;
        }

        /// <summary>
        /// Format an digital entry
        /// </summary>
        /// <param name="entry">tbe value to format, type is always double</param>
        /// <param name="dictionary">The managable dictionay class that contains definations for particular values.</param>
        /// <param name="numberOfDigits">The total number of digits to show.</param>
        /// <param name="FillTrialingZeros">Add trialing zeros for number sparaters</param>
        /// <param name="FitScientificNotation">If too large a number, show in scientific notation</param>
        /// <returns>formatted string</returns>
        public static string FormatValue(object entry, DataItemDictionary dictionary, int numberOfDigits, bool FillTrialingZeros, bool FitScientificNotation)
        {
            string text = dictionary == null ? "" : dictionary.MeaningToUserPhrase((double)entry);
            if (text == "") { text = FormatValue(entry, numberOfDigits, FillTrialingZeros, FitScientificNotation); }
            return text;
        }

        /// <summary>
        /// Format an analog entry. No trialing zeros are added, any number sparatator is not shown.
        /// </summary>
        /// <param name="entry">tbe value to format, type is always double</param>
        /// <param name="numberOfDigits">The total number of digits to show.</param>
        /// <param name="FitScientificNotation">If too large a number, show in scientific notation</param>
        /// <returns>formatted string</returns>
        public static string FormatValue(object entry, int numberOfDigits, bool FitScientificNotation)
        {
            double value = (double)entry;
            return Format(value, numberOfDigits, 1, FitScientificNotation);
        }

        /// <summary>
        /// Format an analog entry
        /// </summary>
        /// <param name="entry">tbe value to format, type is always double</param>
        /// <param name="numberOfDigits">The total number of digits to show.</param>
        /// <param name="FillTrialingZeros">Add trialing zeros for number sparaters</param>
        /// <param name="FitScientificNotation">If too large a number, show in scientific notation</param>
        /// <returns>formatted string</returns>
        public static string FormatValue(object entry, int numberOfDigits, bool FillTrialingZeros, bool FitScientificNotation)
        {
            double value = (double)entry;
            int totalZeros = FillTrialingZeros ? numberOfDigits : 1;
            return Format(value, numberOfDigits, totalZeros, FitScientificNotation);
        }

        /// <summary>
        /// Format an elapsed time as days:hours:minutes:seconds
        /// </summary>
        /// <param name="time">time a measurement takes</param>
        /// <returns>formatted string</returns>
        public static string FormatElapsedTime(TimeSpan time)
        {
            string text = "--:--:--:--";
            if (time != TimeSpan.MaxValue)
            {
                text = time.Days.ToString("#00") + ":" + time.Hours.ToString("00") + ":" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
            }
            return text;
        }

        /// <summary>
        /// format a value
        /// </summary>
        /// <param name="value">value to format</param>
        /// <param name="numberOfDigits">total digits</param>
        /// <param name="numberOfTrialingZeros">the number of trialing zeros allowed before using scientific notation</param>
        /// <param name="FitScientificNotation">show the value in scientific notation</param>
        /// <returns>formatted string</returns>
        private static string Format(double value, int numberOfDigits, int numberOfTrialingZeros, bool FitScientificNotation)
        {
            string text = "";
            double absoluteValue = Math.Abs(value);
            if (numberOfDigits > 0)
            {
                if (value != 0)
                {
                    if (absoluteValue > Math.Pow(10, numberOfDigits) - 1 || absoluteValue < Math.Pow(10, numberOfDigits / -2))
                    {
                        if (FitScientificNotation)
                        {
                            int digits = numberOfDigits < 6 ? 0 : numberOfDigits - 6;
                            text = "E" + digits.ToString();
                        }
                        else
                        {
                            int digits = numberOfDigits - 1;
                            text = "E" + digits.ToString();
                        }
                    }
                }
            }
            if (text == "")
            {
                // not scientific notation, determine number of leading and trialing zeros
                string zeros1 = "";
                string zeros2 = "";
                int numberOfDigitsInValue = 0;
                int numberOfDigitsRemaining = numberOfDigits;
                bool endOfNumber = false;
                double tempValue = (long)absoluteValue;
                do
                {
                    if (tempValue > 0) { tempValue = (long)(tempValue / 10); numberOfDigitsInValue++; }
                    else { endOfNumber = true; }
                } while (!endOfNumber);
                for (int i = 0; i < numberOfDigitsInValue - 1; i++)
                {
                    zeros1 += "0";
                    numberOfDigitsRemaining--;
                }
                zeros1 += "0";
                numberOfDigitsRemaining--;
                for (int i = 0; i < numberOfDigitsRemaining; i++)
                {
                    if (i == 0) { zeros2 += "."; }
                    if (i < numberOfTrialingZeros) { zeros2 += "0"; }
                    else { zeros2 += "#"; }
                }
                text = zeros1 + zeros2;
            }
            return value.ToString(text);
        }
    }
}
