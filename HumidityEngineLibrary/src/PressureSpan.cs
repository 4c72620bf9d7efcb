namespace HumidityEngineLibrary
{
    /// <summary>
    /// This class is used to take the range of an uncertainty function.  The member function Set allows the pressure to go below absolute zero.
    /// </summary>
    public class  PressureSpan : Pressure
    {
        /// <summary>
        /// Constructor that takes the pressure value and units as inputs.  The pressure can go below absolute zero in this case.
        /// </summary>
        /// <param name="P"></param>
        /// <param name="unit"></param>
        public PressureSpan(double P, Unit unit)
        {
            // Calls the override below, so negative or zero values are stored without being
            // flagged.
            Set(P, unit);
        }

        /// <summary>
        /// Change the Pressure Stored as the pressure is allowed to go below absolute zero in this case.
        /// </summary>
        /// <param name="P"></param>
        /// <param name="unit"></param>
        public override void Set(double P, Unit unit)
        {
            // Skips the absolute-zero check in Pressure.Set, so the differences used in
            // uncertainty ranges can be negative.
            StorePresure(P, unit);
        }
    }
}
