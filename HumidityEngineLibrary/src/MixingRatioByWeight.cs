namespace HumidityEngineLibrary
{
    /// <summary>
    /// Calculate Mixing ratio by weight from the dew/frost point and Pressure.
    /// </summary>
    public class MixingRatioByWeight : HumidityObject
    {
        /// <summary>
        /// Shared by every instance and changed by SetCarrierGasMolecularWeight; it is separate
        /// from the field of the same name in SpecificHumidity.
        /// </summary>
        private static double m_Ma = 28.9645;
        private MixingRatioByVolume m_Wvol;

        /// <summary>
        /// Constructor that takes the Dew Point and Pressure as inputs.  This method calculates
        /// Mixing Ratio by weight.
        /// </summary>
        /// <param name="Tdf">Dew Point Temperature</param>
        /// <param name="Pc">Pressure</param>
        public MixingRatioByWeight(DewFrostPoint Tdf, Pressure Pc)
        {
            m_Wvol = new MixingRatioByVolume(Tdf, Pc);

            AddPart(m_Wvol);
        }

        /// <summary>
        /// Constructor that takes, Mixing Ratio by Weight, and Pressure inputs.
        /// </summary>
        /// <param name="Wwt">Mixing Ratio by Weight</param>
        /// <param name="Pc">Pressure</param>
        public MixingRatioByWeight(double Wwt, Pressure Pc)
        {
            // Converts mass ratio to mole ratio: w·Ma/Mv. Value applies the inverse factor.
            double Wvol = Wwt * (m_Ma / m_Mv);
            m_Wvol = new MixingRatioByVolume(Wvol, Pc);    

            AddPart(m_Wvol);
        }

        /// <summary>
        /// [-] Sets the Carrier Gas Molecular Weight.  The default is Dry Air or 28.9645
        /// </summary>
        /// <param name="Ma">Carrier Gas Molecular Weight</param>
        public static void SetCarrierGasMolecularWeight(double Ma)
        {
            // Affects all instances, including existing ones whose Value is called later.
            m_Ma = Ma;
        }

        /// <summary>
        /// The value of the Mixing Ration by weight calculation
        /// </summary>
        /// <returns>Mixing Ratio by Weight</returns>
        public double Value()
        {
            double result = (m_Mv / m_Ma) * m_Wvol.Value();
            return result;
        }

        /// <summary>
        /// return the Dew/Frost Point calculated from the MixingRatioByWeight function.
        /// </summary>
        /// <returns>Dew/Frost Point</returns>
        public DewFrostPoint DewFrostPointValue()
        {
            return m_Wvol.DewFrostPointValue();
        }
    }
}
