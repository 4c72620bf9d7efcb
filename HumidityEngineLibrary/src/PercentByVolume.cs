/*
 * Expresses a vapor mole fraction as a percentage. Both constructors build a VaporMoleFraction,
 * either from a dew/frost point or from a percentage divided by 100, and register it as a part;
 * Value() multiplies the fraction back by 100.
 */
namespace HumidityEngineLibrary
{
    /// <summary>
    /// Represents Percent by Volume.  Derived from HumidityObject.
    /// </summary>
    public class PercentByVolume : HumidityObject
    {
        public PercentByVolume(DewFrostPoint Tdf, Pressure Pc)
        {
            m_Xv = new VaporMoleFraction( Tdf, Pc);
            AddPart(m_Xv);
        }

        public PercentByVolume(double byVol, Pressure Pc)
        {
            // For example, an input of 2.5 becomes 0.025 here, and Value() later returns 0.025 ×
            // 100 = 2.5.
            double byVo = byVol / 100.0;
            m_Xv = new VaporMoleFraction( byVo, Pc);
            AddPart(m_Xv);
        }

        public double Value()
        {
            double pbV = m_Xv.Value() * 100.0;
            return pbV;
        }
        
        public DewFrostPoint DewFrostPointValue()
        {
            return m_Xv.DewFrostPointValue();
        }

        private VaporMoleFraction m_Xv;
    }
}
