namespace HumidityEngineLibrary
{
    /// <summary>
    /// Computes coefficent of uncertainty for a given temperature by the following method:
    /// k(T) = SUM k(T1)A(T1, T2) + k(T2)A(T2, T3) + ... + k(Tn)A(Tn, Tn+1)
    /// where k is the coefficent, T is the temperature,
    /// A(T, Tn) = 1, if T is between T and Tn,
    /// A(T, Tn) = 0, if T is not between T and Tn.
    /// </summary>
    public class SonntagUncertainty : LookUpTable
    {
        /// <summary>
        /// Rows after the header pair a temperature in Celsius with its coefficient; row 0 labels
        /// the value column, which LookUp is asked for by the key 1.
        /// </summary>
        static double[,] Water = new double[,]
        {
            {double.NaN, 1},
            {-100, 5000},
            {-50, 3000},
            {0, 50}
        };
        /// <summary>
        /// The ice table has no -50 row, so everything from -100 to 0 Celsius falls in a single
        /// band.
        /// </summary>
        static double[,] Ice = new double[,]
        {
            {double.NaN, 1},
            {-100, 5000},
            {0, 50}
        };

        /// <summary>
        /// Converts to Celsius first because the table keys are Celsius temperatures.
        /// </summary>
        public static double GetWaterUncertainty(Temperature t) { return LookUp(1, t.Celsius(), Water); }

        public static double GetIceUncertainty(Temperature t) { return LookUp(1, t.Celsius(), Ice); }
    }
}
