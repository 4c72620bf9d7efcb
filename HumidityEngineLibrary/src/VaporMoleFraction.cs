namespace HumidityEngineLibrary
{
    /// <summary>
    /// Vapor Mole Fraction
    /// </summary>
    public class VaporMoleFraction : HumidityObject
    {
        private Pressure m_Pc;
        private DewFrostPoint m_Tdf;

        /// <summary>
        /// Constructor with evaluated output
        /// </summary>
        /// <param name="Tdf">Dew/Frost Point</param>
        /// <param name="Pc">Pressure</param>
        public VaporMoleFraction(DewFrostPoint Tdf, Pressure Pc)
        {
            m_Pc = Pc;
            m_Tdf = Tdf;

            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Constructor with Xv
        /// </summary>
        /// <param name="Xv">calculation with respect to Vapor mole fraction</param>
        /// <param name="Pc">Pressure</param>
        public VaporMoleFraction(double Xv, Pressure Pc)
        {
            m_Pc = Pc;
            // By Dalton's law Pv = Xv·P; for example Xv = 0.01 at 100000 Pa gives 1000 Pa.
            Pressure Pv = new Pressure(Xv * Pc.Pa(), Pressure.Unit.Pa);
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
            // Relies on a Pressure division operator that returns a double ratio.
            double result = m_Tdf.VaporPressure() / m_Pc;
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
