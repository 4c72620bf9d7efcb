using System;

namespace HumidityEngineLibrary
{
    /// <summary>
    /// Calculate Mixing ratio by volume in parts per million from the dew/frost point and Pressure.
    /// </summary>
    public class PartsPerMillionByVolume : HumidityObject
    {
        private MixingRatioByVolume m_Wvol;

        /// <summary>
        /// Constructor that takes the Dew Point and Pressure as inputs.  This method calculates
        /// Mixing Ratio by volume in parts per million.
        /// </summary>
        /// <param name="Tdf">Dew Point Temperature</param>
        /// <param name="Pc">Pressure</param>
        public PartsPerMillionByVolume(DewFrostPoint Tdf, Pressure Pc)
        {
            m_Wvol = new MixingRatioByVolume(Tdf, Pc);

            AddPart(m_Wvol);
        }

        /// <summary>
        /// Constructor that takes, Parts Per Million (PPM), and Pressure inputs.
        /// </summary>
        /// <param name="PPMv">Mixing Ratio by volume in parts per million</param>
        /// <param name="Pc">Pressure</param>
        public PartsPerMillionByVolume(double PPMv, Pressure Pc)
        {
            // For example 5000 ppmv becomes a mixing ratio by volume of 0.005.
            double Wvol = PPMv / Math.Pow(10.0,6.0);
            m_Wvol = new MixingRatioByVolume(Wvol, Pc);    

            AddPart(m_Wvol);
        }

        /// <summary>
        /// The value of the Parts Per Million calculation
        /// </summary>
        /// <returns>Mixing Ratio by Volume in parts per million</returns>
        public double Value()
        {
            // Scales the stored volume ratio by 1e6, the inverse of the second constructor.
            double result = m_Wvol.Value() * Math.Pow(10.0,6.0);
            return result;
        }

        /// <summary>
        /// return the Dew/Frost Point calculated from the PPM function.
        /// </summary>
        /// <returns>Dew/Frost Point</returns>
        public DewFrostPoint DewFrostPointValue()
        {
            return m_Wvol.DewFrostPointValue();
        }
    }
}
