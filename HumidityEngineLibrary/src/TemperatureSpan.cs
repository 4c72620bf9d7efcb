namespace HumidityEngineLibrary
{
    /// <summary>
    /// This class is used to for difference calculations.  The member functions are exposed to allow negative temperatures as a result
    /// of the calculation.
    /// </summary>
    public class TemperatureSpan : Temperature
    {
        /// <summary>
        /// Constructor that takes the temperature value and units as inputs.  The temperature can go below absolute zero in this case.
        /// </summary>
        /// <param name="T">Temperature</param>
        /// <param name="unit">Temperature Unit</param>
        public TemperatureSpan(double T, Unit unit)
        {
            // Uses the span override of Set, which applies only scale factors and no offsets, so
            // negative results are allowed.
            Set(T,unit);
        }

        /// <summary>
        /// Add two temperature spans together
        /// </summary>
        /// <param name="left">TemperatureSpan</param>
        /// <param name="right">TemperatureSpan</param>
        /// <returns>a new temperature span</returns>
        public static TemperatureSpan operator +(TemperatureSpan left, TemperatureSpan right)
        {
            // Both values are already in kelvin-sized units, so the sum needs no conversion.
            double T = left.m_value + right.m_value;
            TemperatureSpan d = new TemperatureSpan(T, Unit.K);
            d.AddPart(left);
            d.AddPart(right);

            return d;
        }

        /// <summary>
        /// Multiply a temperature span by a value
        /// </summary>
        /// <param name="left">TemperatureSpan</param>
        /// <param name="right">double</param>
        /// <returns>a new temperature span</returns>
        public static TemperatureSpan operator *(TemperatureSpan left, double right)
        {
            // Scaling a difference keeps it a difference; for example a 4 K span times 0.5 gives 2
            // K.
            double T = left.m_value * right;
            TemperatureSpan d = new TemperatureSpan(T, Unit.K);
            d.AddPart(left);

            return d;
        }

        /// <summary>
        /// Multiply a temperature span by a value
        /// </summary>
        /// <param name="left">double</param>
        /// <param name="right">TemperatureSpan</param>
        /// <returns>a new temperature span</returns>
        public static TemperatureSpan operator *(double left, TemperatureSpan right)
        {
            double T = left * right.m_value;
            TemperatureSpan d = new TemperatureSpan(T, Unit.K);
            d.AddPart(right);

            return d;
        }
        /// <summary>
        /// Divide a temperature span by a value
        /// </summary>
        /// <param name="left">TemperatureSpan</param>
        /// <param name="right">double</param>
        /// <returns>a new temperature span</returns>
        public static TemperatureSpan operator /(TemperatureSpan left, double right)
        {
            // A divisor of zero gives an infinite or NaN span; nothing here checks for it.
            double T = left.m_value / right;
            TemperatureSpan d = new TemperatureSpan(T, Unit.K);
            d.AddPart(left);

            return d;
        }

        /// <summary>
        /// [-] Set the temperature value with the temperature units.  
        /// The units are converted to Kelvin before storing on the class.
        /// </summary>
        /// <param name="T">Temperature Value</param>
        /// <param name="unit">Temperature Unit</param>
        public override void Set(double T, Unit unit)
        {
            switch (unit)
            {
                // A Fahrenheit difference needs only the 5/9 factor with no 32 offset, so 9 °F
                // becomes 5 K. Celsius and kelvin differences are the same size.
                case Unit.F: m_value = (5.0 / 9.0) * T; break;
                default: m_value = T; break;
            }
        }

        /// <summary>
        /// [-] Return the Temperature in Fahrenheit
        /// </summary>
        /// <returns>Temperature (F)</returns>
        public override double Fahrenheit()
        {
            // Undoes the 5/9 factor with no offset, so a 5 K span reads as 9 °F.
            return 1.8 * Celsius();
        }

        /// <summary>
        /// [-] Return the Temperature in Celsius
        /// </summary>
        /// <returns>Temperature (C)</returns>
        public override double Celsius()
        {
            // A kelvin difference and a Celsius difference have the same size, so no 273.15 offset
            // is applied.
            return Kelvin();
        }
    }
}
