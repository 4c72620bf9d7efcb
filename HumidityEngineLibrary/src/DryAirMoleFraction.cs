namespace HumidityEngineLibrary
{
    /// <summary>
    /// Dry Air Mole Fraction
    /// </summary>
    public class DryAirMoleFraction : HumidityObject
    {
        private Pressure m_Pc;
        private DewFrostPoint m_Tdf;

        /// <summary>
        /// Constructor with evaluated output
        /// </summary>
        /// <param name="Tdf">Dew/Frost Point</param>
        /// <param name="Pc">Pressure</param>
        public DryAirMoleFraction(DewFrostPoint Tdf, Pressure Pc)
        {
            m_Pc = Pc;
            m_Tdf = Tdf;

            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Constructor with Xa
        /// </summary>
        /// <param name="Xa">calculation for Dry Air Mole Fraction</param>
        /// <param name="Pc">Pressure</param>
        public DryAirMoleFraction(double Xa, Pressure Pc)
        {
            m_Pc = Pc;
            // The vapour pressure is whatever part of the total pressure is not dry gas: Pv = (1 −
            // Xa)·P.
            Pressure Pv = new Pressure(Pc.Pa() - Xa * Pc.Pa(), Pressure.Unit.Pa);
            m_Tdf = new DewFrostPoint(Pv, Pc);

            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Provided for debugging purposes
        /// </summary>
        /// <returns>value in result</returns>
        public double Value()
        {
            // Relies on Pressure subtraction and division operators; the ratio is 1 − Xv.
            double result = (m_Pc - m_Tdf.VaporPressure()) / m_Pc;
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
