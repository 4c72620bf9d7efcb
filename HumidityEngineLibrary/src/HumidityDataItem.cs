using System;

namespace HumidityEngineLibrary
{
    /// <summary>
    /// This class defines the structure of an item reported by HumidityData.
    /// </summary>
    public class HumidityDataItem
    {
        /// <summary>
        /// For values returned by the HumidityEngine program, the error of the value is set accordingly.
        /// This field may not be correctly entered for values not returned by HumidityEngine.
        /// </summary>
        public double Error;
        /// <summary>
        /// The Value of the item.
        /// </summary>
        public double Value = Double.NaN;
        /// <summary>
        /// The expanded uncertainty of the item.
        /// </summary>
        public Uncertainty U = new Uncertainty();
        /// <summary>
        /// An error message that may be entered into the variable if a useful value cannot be calculated.
        /// </summary>
        public string Message = "Undefined Value";
    }
}
