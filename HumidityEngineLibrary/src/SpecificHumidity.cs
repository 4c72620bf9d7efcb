namespace HumidityEngineLibrary
{
    /// <summary>
    /// Specific Humidity
    /// </summary>
    public class SpecificHumidity : HumidityObject
    {
        private static double m_Ma = 28.9645;
        private Pressure m_Pc;
        private DewFrostPoint m_Tdf;

        /// <summary>
        /// Constructor with evaluated output
        /// </summary>
        /// <param name="Tdf">Dew/Frost Point</param>
        /// <param name="Pc">Pressure</param>
        public SpecificHumidity(DewFrostPoint Tdf, Pressure Pc)
        {
            m_Pc = Pc;
            m_Tdf = Tdf;

            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Constructor with Specific Humidity, SH
        /// </summary>
        /// <param name="SH">calculator value with respect to Specific Humidity</param>
        /// <param name="Pc">Pressure</param>
        public SpecificHumidity(double SH, Pressure Pc)
        {
            m_Pc = Pc;
            // Inverse of the formula in Value, solving SH = Mv·Pv/(Ma·(P−Pv) + Mv·Pv) for Pv.
            Pressure Pv = new Pressure(m_Pc.Pa() * SH * m_Ma / (SH * m_Ma - SH * m_Mv + m_Mv), Pressure.Unit.Pa);
            m_Tdf = new DewFrostPoint(Pv, Pc);

            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Sets the Carrier Gas Molecular Weight.  The default is Dry Air or 28.9645.
        /// </summary>
        /// <param name="Ma">Carrier Gas Molecular Weight</param>
        public static void SetCarrierGasMolecularWeight(double Ma)
        {
            // Affects all instances; it is separate from the field in MixingRatioByWeight, so the
            // two must be set separately.
            m_Ma = Ma;
        }

        /// <summary>
        /// Provided for debugging purposes
        /// </summary>
        /// <returns>value in result</returns>
        public double Value()
        {
            // Mass of vapour divided by total mass, with dry-gas partial pressure P − Pv.
            double result = m_Mv * m_Tdf.VaporPressure().Pa() / (m_Ma * (m_Pc.Pa() - m_Tdf.VaporPressure().Pa()) + m_Mv * m_Tdf.VaporPressure().Pa());
            return result;
        }

        /// <summary>
        /// return the Dew/Frost Point calculated from the PPM function.
        /// </summary>
        /// <returns>Dew/Frost Point</returns>
        public DewFrostPoint DewFrostPointValue()
        {
            return m_Tdf;
        }
    }
}
