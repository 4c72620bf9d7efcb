namespace HumidityEngineLibrary
{
    /// <summary>
    /// Computes the density of dry air from the Dew Frost Point, Pressure, and Temperature.
    /// </summary>
    public class DryAirDensity : HumidityObject
    {
        /// <summary>
        /// Static and shared with every DryAirDensity; it is separate from MoistAirDensity's copy,
        /// so both must be set when the carrier gas changes.
        /// </summary>
        public static void SetCarrierGasMolecularWeight(double Ma) { m_Ma = Ma; }
        /// <summary>
        /// Creates a new DryAirDensity object.
        /// </summary>
        /// <param name="Tdf">Dew Frost Point</param>
        /// <param name="Pc">Pressure</param>
        /// <param name="Tc">Temperature</param>
        public DryAirDensity(DewFrostPoint Tdf, Pressure Pc, Temperature Tc)
        {
            m_Tc = Tc;
            m_Pc = Pc;
            m_Tdf = Tdf;

            AddPart(m_Tc);
            AddPart(m_Pc);
            AddPart(m_Tdf);

        }
        public DryAirDensity(Density DryAir, Pressure Pc, Temperature Tc)
        {
            m_Tc = Tc;
            m_Pc = Pc;

            // Rearranges rho = Ma*(P - e)/(R*T) to e = P - rho*R*T/Ma, giving the vapour pressure
            // implied by the dry density.
            Pressure P = new Pressure(Pc.Pa() - DryAir.GramsPerCubicMeter() * m_R * Tc.Kelvin() / m_Ma,
                Pressure.Unit.Pa);
            // If the density exceeds that of pure carrier gas at Pc, e becomes zero or negative
            // and the new Pressure marks itself invalid.
            m_Tdf = new DewFrostPoint(P, Pc);

            AddPart(m_Tc);
            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Returns the Dry Air Density.
        /// </summary>
        public Density Value()
        {
            // Counts only the carrier gas share, P - e, so it is always below the moist density
            // whenever Mv is smaller than Ma.
            Density D = new Density(m_Ma * (m_Pc.Pa() - m_Tdf.VaporPressure().Pa()) / (m_R * m_Tc.Kelvin()),
                Density.Unit.g_m3);
            D.AddPart(this);
            return D;
        }
        public DewFrostPoint DewFrostPointValue() { return m_Tdf; }
        private static double m_Ma = 28.9645;


        private Pressure m_Pc;
        private Temperature m_Tc;
        private DewFrostPoint m_Tdf;
    }
}
