/*
 * Expresses a mixing ratio by weight in parts per million, handing storage and dew/frost point
 * conversion to a MixingRatioByWeight built either from a dew/frost point or from the ppm value.
 */
using System;

namespace HumidityEngineLibrary
{
    public class PartsPerMillionByWeight : HumidityObject
    {
        private MixingRatioByWeight m_Wwt;

        public PartsPerMillionByWeight(DewFrostPoint Tdf, Pressure Pc)
        {
            m_Wwt = new MixingRatioByWeight(Tdf, Pc);
            AddPart(m_Wwt);
        }
        public PartsPerMillionByWeight(double PPMw, Pressure Pc)
        {
            // 250 ppmw becomes a ratio of 0.00025; Value multiplies back by one million.
            double mixing = PPMw / (Math.Pow(10d, 6d));
            m_Wwt = new MixingRatioByWeight(mixing, Pc);
            AddPart(m_Wwt);
        }
        public double Value() { return m_Wwt.Value() * (Math.Pow(10d, 6d)); }

        public DewFrostPoint DewFrostPointValue() { return m_Wwt.DewFrostPointValue(); }
    }


}
