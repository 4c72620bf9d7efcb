using System;

namespace HumidityEngineLibrary
{
    /// <summary>
    /// Temperature class contains the units and conversion for temperatures in Celsius, Fahrenheit, and Kelvin.  Addition and subtraction operators
    /// are provided to return the correct temperature result when combining Temperatures.
    /// </summary>
    public class Temperature : HumidityObject
    {
        /// <summary>
        /// Units of Temperature Measurement
        /// </summary>
        public enum Unit {
            /// <summary>
            /// Fahrenheit Temperature
            /// </summary>
            F,
            /// <summary>
            /// Celsius Temperature
            /// </summary>
            C,
            /// <summary>
            /// Kelvin Temperature
            /// </summary>
            K
        };

        /// <summary>
        /// Temperature Scales
        /// </summary>
        public enum Scale { 
            /// <summary>
            /// International Temperature Scale 1990
            /// </summary>
            ITS90,
            /// <summary>
            /// International Practical Temperature Scale 1968
            /// </summary>
            IPTS68 
        };

        /// <summary>
        /// The triple point of water
        /// </summary>
        public static Temperature TipplePointOfWater = new Temperature(0.0100194062192926, Unit.C);
        /// <summary>
        /// Process-wide setting shared by every Temperature; changing it through TemperatureScale
        /// affects all later calculations in all threads.
        /// </summary>
        private static Scale m_scale = Scale.ITS90;

        /// <summary>
        /// Always held in kelvin, whatever unit the value was given in, so comparisons and
        /// arithmetic never need a unit conversion.
        /// </summary>
        protected double m_value = 0;

        /// <summary>
        /// Default Constructor
        /// </summary>
        protected Temperature()
        {

        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="T">Temperature object used for copy</param>
        public Temperature(Temperature T)
            : this()
        {
            // Copies the stored kelvin value, so no round trip through another unit can alter it.
            Set(T.m_value, Unit.K);
        }

        /// <summary>
        /// Constructor with initialization
        /// </summary>
        /// <param name="T">Temperature Value</param>
        /// <param name="unit">Temperature Unit</param>
        public Temperature(double T, Unit unit)
            : this()
        {
            Set(T, unit);
        }

        /// <summary>
        /// Add a Temperature to a Temperature
        /// Both are converted to Kelvin and added together.  This new temperature
        /// is converted back to Fahrenheit and Celsius for the new object
        /// </summary>
        /// <param name="left">Temperature</param>
        /// <param name="right">Temperature</param>
        /// <returns>a new object that is the sum of the ojects</returns>
        public static Temperature operator +(Temperature left, TemperatureSpan right)
        {
            // Both values are already in kelvin, so adding them is a plain sum; for example 293.15
            // K plus a 5 K span gives 298.15 K.
            double T = left.m_value + right.m_value;
            Temperature d = new Temperature(T, Unit.K);
            // The operands are recorded as parts of the result, so anything they carry travels
            // with the sum.
            d.AddPart(left);
            d.AddPart(right);

            return d;
        }

        /// <summary>
        /// Add a TemperatureSpan to a Temperature
        /// Both are converted to Kelvin and added together.  This new temperature
        /// is converted back to Fahrenheit and Celsius for the new object
        /// </summary>
        /// <param name="left">TemperatureSpan</param>
        /// <param name="right">Temperature</param>
        /// <returns>a new object that is the sum of the ojects</returns>
        public static Temperature operator +(TemperatureSpan left, Temperature right)
        {
            // Same sum as the other addition operator, with the operands in the opposite order.
            double T = left.m_value + right.m_value;
            Temperature d = new Temperature(T, Unit.K);
            d.AddPart(left);
            d.AddPart(right);

            return d;
        }

        /// <summary>
        /// Subtract a Temperature from a Temperature
        /// Both are converted to Kelvin, then subtracted.  This new temperature becomes a temperture span object.
        /// </summary>
        /// <param name="left">Temperature</param>
        /// <param name="right">Temperature</param>
        /// <returns>a new object that is the difference</returns>
        public static TemperatureSpan operator -(Temperature left, Temperature right)
        {
            // The difference of two absolute temperatures is a span, so it may be zero or negative
            // without being flagged as below absolute zero.
            double T = left.m_value - right.m_value;
            TemperatureSpan d = new TemperatureSpan(T, Unit.K);
            d.AddPart(left);
            d.AddPart(right);

            return d;
        }

        /// <summary>
        /// LessThan operator for Temperature objects
        /// </summary>
        /// <param name="left">Temperature</param>
        /// <param name="right">Temperature</param>
        /// <returns>true or false</returns>
        public static bool operator <(Temperature left, Temperature right)
        {
            // Comparison works on the stored kelvin values, so operands given in different units
            // compare correctly.
            return left.m_value < right.m_value;
        }

        /// <summary>
        /// Greater than operator for Temperature objects
        /// </summary>
        /// <param name="left">Temperature</param>
        /// <param name="right">Temperature</param>
        /// <returns>true or false</returns>
        public static bool operator >(Temperature left, Temperature right)
        {
            return left.m_value > right.m_value;
        }

        /// <summary>
        /// Less than or equals to operator for Temperature objects
        /// </summary>
        /// <param name="left">Temperature</param>
        /// <param name="right">Temperature</param>
        /// <returns>true or false</returns>
        public static bool operator <=(Temperature left, Temperature right)
        {
            return left.m_value <= right.m_value;
        }

        /// <summary>
        /// Greater than or equals to operator for Temperature objects
        /// </summary>
        /// <param name="left">Temperature</param>
        /// <param name="right">Temperature</param>
        /// <returns>true or false</returns>
        public static bool operator >=(Temperature left, Temperature right)
        {
            return left.m_value >= right.m_value;
        }

        /// <summary>
        /// Sets the Temperature Scale to be either the ITS-90 or the IPTS-68
        /// </summary>
        /// <param name="scale">ITS-90 or IPTS-68</param>
        public static void TemperatureScale(Scale scale)
        {
            m_scale = scale;
        }

        /// <summary>
        /// Returns the value of an optional flag to determine
        /// if the temperature scale is ITS-90 (true) or IPTS-68 (false).
        /// </summary>
        /// <returns></returns>
        public static bool IsITS90()
        {
            return m_scale == Scale.ITS90;
        }

        /// <summary>
        /// Returns the value of an optional flag to determine
        /// if the temperature scale is IPTS-68 (true) or ITS-90 (false).
        /// </summary>
        /// <returns></returns>
        public static bool IsIPTS68()
        {
            return m_scale == Scale.IPTS68;
        }

        /// <summary>
        /// [-] Returns true or false based on whether or not the current 
        /// temperature is above the triple point of water.
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsAboveWaterTriplePoint()
        {
            // Strictly greater, so a value exactly at the triple point counts as not above it.
            return this > TipplePointOfWater;
        }

        /// <summary>
        /// [-] Set the temperature value with the temperature units.  
        /// The units are converted to Kelvin before storing on the class.
        /// </summary>
        /// <param name="T">Temperature Value</param>
        /// <param name="unit">Temperature Unit</param>
        public virtual void Set(double T, Unit unit)
        {
            switch (unit)
            {
                // For example 212 °F gives (5/9)·180 + 273.15 = 373.15 K.
                case Unit.F: m_value = (5.0 / 9.0) * (T - 32.0) + 273.15; break;
                case Unit.C: m_value = T + 273.15; break;
                // Any unit other than F and C is taken as kelvin.
                default: m_value = T; break;
            }

            // Zero or negative kelvin is flagged, but the value is still stored.
            if (m_value <= 0) {
                SetInvalid("Temperature value at or below Absolute Zero");
            }
        }

        /// <summary>
        /// [-] Return the Temperature in the specified unit
        /// </summary>
        /// <param name="unit">Temperature Unit</param>
        /// <returns>Temperature</returns>
        public double Value(Unit unit)
        {
            // Every enum value is handled by the switch, so the NaN start value is only a
            // placeholder.
            double temperature = double.NaN;

            switch (unit)
            {
                case Unit.F: temperature = Fahrenheit(); break;
                case Unit.C: temperature = Celsius(); break;
                default: temperature = Kelvin(); break;
            }

            return temperature;
        }

        /// <summary>
        /// [-] Return the Temperature in Fahrenheit
        /// </summary>
        /// <returns>Temperature (F)</returns>
        public virtual double Fahrenheit()
        {
            // For example 373.15 K gives 100 °C and then 1.8·100 + 32 = 212 °F.
            return 1.8 * Celsius() + 32.0;
        }

        /// <summary>
        /// [-] Return the Temperature in Celsius
        /// </summary>
        /// <returns>Temperature (C)</returns>
        public virtual double Celsius()
        {
            return Kelvin() - 273.15;
        }

        /// <summary>
        /// [-] Return the Temperature in Kelvin
        /// </summary>
        /// <returns>Temperature (K)</returns>
        public double Kelvin()
        {
            return m_value;
        }

        /// <summary>
        /// Convert a string object into its respective temperature scale
        /// object value (ITS90 = 0, IPTS68 = 1)
        /// return the scale value
        /// </summary>
        /// <param name="text">C# code to represent temperature scale</param>
        /// <returns>the corresponding value for the temperature scale</returns>
        public static Scale StringToScale(string text)
        {
            // Matching is exact and case-sensitive, and each scale is accepted with or without the
            // hyphen.
            switch (text)
            {
                case "ITS90" :
                case "ITS-90" :
                    return Scale.ITS90;
                case "IPTS68" :
                case "IPTS-68" :
                    return Scale.IPTS68;
                default:
                    // Unknown text throws rather than falling back to a default scale.
                    throw new ArgumentException("Invalid Temperature Scale.");
            }
        }

        /// <summary>
        /// Validates the text string.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public static bool IsValidUnit(string text)
        {
            // The two Celsius and Fahrenheit strings need the degree sign; "C" or "F" alone is
            // rejected.
            return (text == "°C" || text == "°F"|| text == "K");
        }

        /// <summary>
        /// Convert a string object into its respective temperature scale
        /// object value (F = 0, C = 1, K = 2)
        /// return the unit value
        /// </summary>
        /// <param name="text">C# code to represent temperature units</param>
        /// <returns>the corresponding value for the temperature unit</returns>
        public static Unit StringToUnit(string text)
        {
            switch (text)
            {
                case "°C":
                    return Unit.C;
                case "°F":
                    return Unit.F;
                case "K":
                    return Unit.K;
                default:
                    throw new ArgumentException("Invalid Temperature Unit.");
            }
        }

        /// <summary>
        /// Convert a Temperature Unit object into its respective
        /// string value.
        /// </summary>
        /// <param name="unit">Unit object</param>
        /// <returns>The unit as a string</returns>
        public static string UnitToString(Unit unit)
        {
            // Builds on the enum name, so "C" becomes "°C" and kelvin stays "K", matching the text
            // that StringToUnit accepts.
            string result = unit.ToString();
            switch (unit)
            {
                case Unit.C:
                case Unit.F:
                    result = "°" + result;
                    break;
            }
            return result;
        }
    }
}
