/*
 * Holds a moist-air enthalpy either as a fixed number in one unit or as a value derived from
 * temperature and a mixing ratio by weight. Built from a dew/frost point, or from another Enthalpy
 * plus a temperature, it keeps a MixingRatioByWeight, and BtuPerPound and JoulesPerGram recompute
 * their unit from it on every call. Built from a bare number, only the given unit holds a value
 * and the other stays NaN, which the IsValid checks report. Inverting an enthalpy solves the same
 * linear formula for the mixing ratio.
 */
using System;

namespace HumidityEngineLibrary
{
    /// <summary>
    /// Computes the MoistAir Enthalpy from the Dew Frost Point, Pressure, and Temperature.
    /// </summary>
    public class Enthalpy : HumidityObject
    {
        public enum Unit { btu_lb, J_g }
        
        /// <summary>
        /// Cached result per unit; when m_Wwt is null these are the only source of a value, and the
        /// unit not passed to Set holds NaN.
        /// </summary>
        private double m_SI_value;
        private double m_IP_value;
        private Temperature m_Tc;
        private Pressure m_Pc;
        private MixingRatioByWeight m_Wwt;

        public Enthalpy(double h, Unit unit)
        {
            Set(h, unit);
        }
        public Enthalpy(DewFrostPoint Tdf, Pressure Pc, Temperature Tc)
        {
            m_Tc = Tc;
            m_Pc = Pc;
            m_Wwt = new MixingRatioByWeight(Tdf, m_Pc);
            AddPart(m_Tc);
            AddPart(m_Wwt);
        }
        public Enthalpy(Enthalpy h, Pressure Pc, Temperature Tc)
        {
            m_Tc = Tc;
            m_Pc = Pc;
            double Wwt;
            // The btu/lb form is tried first, so an Enthalpy valid in both units is inverted in IP
            // units; e.g. 27.23 btu/lb at 68 °F gives (27.23 − 16.32) / 1091.19 ≈ 0.0100.
            if (h.BtuPerPoundIsValid())
            {
                Wwt = (h.BtuPerPound() - 0.240 * m_Tc.Fahrenheit()) / (1061 + 0.444 * m_Tc.Fahrenheit());
                m_Wwt = new MixingRatioByWeight(Wwt, m_Pc);
            }
            else
                if (h.JoulesPerGramIsValid())
                {
                    Wwt = (h.JoulesPerGram() - 1.005 * m_Tc.Celsius()) / (2500.9 + 1.805 * m_Tc.Celsius());
                    m_Wwt = new MixingRatioByWeight(Wwt, m_Pc);
                }
            AddPart(m_Tc);
            AddPart(m_Wwt);
        }
        public void Set(double h, Unit unit)
        {
            switch (unit)
            {
                case Unit.btu_lb:
                    m_IP_value = h;
                    m_SI_value = double.NaN;
                    break;
                case Unit.J_g:
                    m_SI_value = h;
                    m_IP_value = double.NaN;
                    break;
                default:
                    throw new ArgumentException("Invalid Enthalpy Unit.");
            }
        }
        public bool BtuPerPoundIsValid() { return (!double.IsNaN(BtuPerPound())); }
        public bool JoulesPerGramIsValid() { return (!double.IsNaN(JoulesPerGram())); }
        public DewFrostPoint DewFrostPointValue()
        {
            // Only the constructors that take a temperature create m_Wwt, so an Enthalpy built
            // from a raw number cannot supply a dew/frost point and throws here.
            if (m_Wwt == null) { throw new ArgumentException("Invalid Mixing Ratio By Weight Value."); }
            return m_Wwt.DewFrostPointValue();
        }
        public double BtuPerPound()
        {
            if (m_Wwt != null)
            {
                m_IP_value = 0.240 * m_Tc.Fahrenheit() + m_Wwt.Value() * (1061 + 0.444 * m_Tc.Fahrenheit());
            }
            return m_IP_value;
        }
        public double JoulesPerGram()
        {
            if (m_Wwt != null)
            {
                // At 20 °C with a ratio of 0.01: 1.005·20 + 0.01·(2500.9 + 1.805·20) = 20.1 +
                // 25.37 = 45.47 J/g, which also overwrites the cached value.
                m_SI_value = 1.005 * m_Tc.Celsius() + m_Wwt.Value() * (2500.9 + 1.805 * m_Tc.Celsius());
            }
            return m_SI_value;
        }
        public double Value(Unit unit)
        {
            // A unit outside the switch falls through and returns NaN rather than throwing as Set
            // does.
            double value = double.NaN;
            switch (unit)
            {
                case Unit.btu_lb:
                    value = BtuPerPound();
                    break;
                case Unit.J_g:
                    value = JoulesPerGram();
                    break;
            }
            return value;
        }
        public static Unit StringToUnit(string text)
        {
            Unit u;
            // Matching is exact and case-sensitive, and both labels round-trip with UnitToString.
            switch(text)
            {
                case "btu/lb":
                    u = Unit.btu_lb;
                    break;
                case "J/g":
                    u = Unit.J_g;
                    break;
                default:
                    throw new ArgumentException("Invalid Enthalpy Unit.");
            }
            return u;
        }
        
        public static string UnitToString(Unit unit)
        {
            string text = unit.ToString();
            switch (unit)
            {
                case Unit.btu_lb:
                    text = "btu/lb";
                    break;
                case Unit.J_g:
                    text = "J/g";
                    break;
            }
            return text;
        }
    }
}
