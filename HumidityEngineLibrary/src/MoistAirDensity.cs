namespace HumidityEngineLibrary
{
    /// <summary>
    /// Computes the density of moist air from the Dew Frost Point, Pressure, and Temperature.
    /// </summary>
    public class MoistAirDensity : HumidityObject
    {
        /// <summary>
        /// Static, so changing it affects every MoistAirDensity, including ones already built, the
        /// next time Value is called.
        /// </summary>
        public static void SetCarrierGasMolecularWeight(double Ma) { m_Ma = Ma; }

        /// <summary>
        /// Creates a new MoistAirDensity object.
        /// </summary>
        /// <param name="Tdf">Dew Frost Point</param>
        /// <param name="Pc">Pressure</param>
        /// <param name="Tc">Temperature</param>
        public MoistAirDensity(DewFrostPoint Tdf, Pressure Pc, Temperature Tc)
        {
            m_Tc = Tc;
            m_Pc = Pc;
            m_Tdf = Tdf;

            AddPart(m_Tc);
            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        public MoistAirDensity(Density MoistAir, Pressure Pc, Temperature Tc)
        {
            m_Tc = Tc;
            m_Pc = Pc;

            // Solves the Value formula backwards for vapour pressure: e = (rho*R*T - Ma*P) / (Mv -
            // Ma). Since Mv is lighter than Ma the divisor is negative.
            Pressure P = new Pressure((MoistAir.GramsPerCubicMeter() * m_R * Tc.Kelvin() - m_Ma * Pc.Pa()) / (m_Mv - m_Ma), Pressure.Unit.Pa);
            // The dew or frost point is rebuilt from the derived vapour pressure and the total
            // pressure, so later results go through the same path as the first constructor.
            m_Tdf = new DewFrostPoint(P, Pc);

            AddPart(m_Tc);
            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Returns the Moist Air Density.
        /// </summary>
        public Density Value()
        {
            // Ideal gas mixture: rho = (Ma*(P - e) + Mv*e) / (R*T). The dry part uses the pressure
            // left over after the vapour.
            Density D = new Density((m_Ma * (m_Pc.Pa() - m_Tdf.VaporPressure().Pa())
                + m_Mv * m_Tdf.VaporPressure().Pa()) / (m_R * m_Tc.Kelvin()), Density.Unit.g_m3);
            // Records this object as a source of the result so its flags carry through.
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
