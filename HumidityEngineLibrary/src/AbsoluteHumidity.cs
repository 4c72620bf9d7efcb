namespace HumidityEngineLibrary
{
    /// <summary>
    /// Absolute Humidity Class to calculate Density from Dew Point, Pressure and Temperature
    /// </summary>
    public class AbsoluteHumidity : HumidityObject
    {
        private Pressure m_Pc;
        private Temperature m_Tc;
        private DewFrostPoint m_Tdf;

        /// <summary>
        /// Constructor with calculation output as an argument
        /// </summary>
        /// <param name="Tdf">Dew Point</param>
        /// <param name="Pc">Pressure</param>
        /// <param name="Tc">Temperature</param>
        public AbsoluteHumidity(DewFrostPoint Tdf, Pressure Pc, Temperature Tc)
        {
            m_Tc = Tc;
            m_Pc = Pc;
            m_Tdf = Tdf;

            AddPart(m_Tc);
            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Constructor with Absolute Humidity as a calculation input.  The Dew Point is calculated from
        /// the humidity and the units are converted to SI before calculation.  Therefore Pressure
        /// to be passed in can have any pressure unit specified.
        /// </summary>
        /// <param name="AH">Absolute Humidity, kilogram per cubic milimeter input</param>
        /// <param name="Pc"></param>
        /// <param name="Tc"></param>
        public AbsoluteHumidity(Density AH, Pressure Pc, Temperature Tc)
        {
            m_Tc = Tc;
            m_Pc = Pc;
            // Ideal-gas relation Pv = ρ·R·T/Mv, which turns the input density into a vapour
            // pressure and then into a dew/frost point.
            Pressure Pv = new Pressure((AH.GramsPerCubicMeter() * m_R * Tc.Kelvin() / m_Mv), Pressure.Unit.Pa);
            // Only the dew/frost point is kept; Value recomputes the density from it, so the
            // output round-trips through this conversion.
            m_Tdf = new DewFrostPoint(Pv, Pc);

            AddPart(m_Tc);
            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Convenient function to provide the density output
        /// </summary>
        /// <returns>density value</returns>
        public Density Value()
        {
            // Inverse of the constructor formula, ρ = Mv·Pv/(R·T), evaluated at the stored
            // temperature Tc.
            Density dens = new Density(((m_Mv * m_Tdf.VaporPressure().Pa()) / (m_R * m_Tc.Kelvin())), Density.Unit.g_m3);
            dens.AddPart(this);
            return dens;
        }

        /// <summary>
        /// return the Dew/Frost Point calculated from the AH function.
        /// </summary>
        /// <returns>Dew/Frost Point</returns>
        public DewFrostPoint DewFrostPointValue()
        {
            return m_Tdf;
        }//DewFrostPointValue
    }
}
