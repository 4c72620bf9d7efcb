using System;
using System.Collections.Generic;

namespace HumidityEngineLibrary
{
    //Base class for all humidity based objects.
    public class HumidityObject
    {
        protected const double m_Mv = 18.02;   //nominal molecular weight of water [g/mol]
        protected const double m_R = 8.31432;  //specific gas constant for water vapor [J/mol*K]
        private bool m_extrapolated;
        private bool m_valid;
        private string m_reason;

        private List<HumidityObject> m_partsList;

        //constructor/initalizer.
        protected HumidityObject()
        {
            m_extrapolated = false;
            m_valid = true;
            m_reason = "";

            m_partsList = new List<HumidityObject>();
        }

        //add a part. this allows us to check the original 
        //InputParameter humidity objects (newPart) as they 
        //will validate and/or extrapolate accordingly.
        public void AddPart(HumidityObject newPart)
        {
            // The nested list is copied once, at add time. Parts added to newPart later are not
            // seen here.
            m_partsList.Add(newPart);

            //Inherit another nested part's entire list.
            foreach (HumidityObject h in newPart.m_partsList)
            {
                // Contains compares references, so each part is listed only once even when it
                // arrives through several nested parts.
                if (!m_partsList.Contains(h))
                {
                    m_partsList.Add(h);
                }
            }
        }

        //Extrapolation assumes we're not interested in WG uncertainty bars.
        public void SetExtrapolatedFlag()
        {
            m_extrapolated = true;
        }

        public void SetInvalid(String reason)
        {
            // Only the first reason is kept, and later calls cannot overwrite it.
            if (m_valid)
            {
                m_valid = false;
                m_reason = reason;
            }
        }

        //from here on out:
        //can confirm that all constructor input parameters have been validated.
        //can see if values were outside of the valid sample space. (extrapolation...)

        public bool IsValid()
        {
            // This returns false if this object or any part is invalid, and stops at the first
            // invalid one.
            bool valid = m_valid;
            foreach (HumidityObject h in m_partsList)
            {
                if (!valid)
                {
                    break;
                }
                valid = h.m_valid;
            }
            return valid;
        }

        public bool IsValid(ref string reason)
        {
            bool valid = m_valid;
            reason = m_reason;
            // The reason is overwritten by each part until an invalid one stops the loop, so on
            // failure it holds the first failing reason. When everything is valid it holds the
            // last part's reason.
            foreach (HumidityObject h in m_partsList)
            {
                if (!valid)
                {
                    break;
                }
                valid = h.m_valid;
                reason = h.m_reason;
            }
            return valid;
        }

        public bool IsExtrapolated()
        {
            // This returns true if this object or any part is flagged as extrapolated.
            bool extrapolated = m_extrapolated;
            foreach (HumidityObject h in m_partsList)
            {
                if (extrapolated)
                {
                    break;
                }
                extrapolated = h.m_extrapolated;
            }
            return extrapolated;
        }
    }


    //Specific humidity expressed in percent by weight.
    public class PercentByWeight : HumidityObject
    {
        private SpecificHumidity m_SH;

        public PercentByWeight(DewFrostPoint Tdf, Pressure Pc)
        {
            m_SH = new SpecificHumidity(Tdf, Pc);
            AddPart(m_SH);
        }

        public PercentByWeight(double byWeight, Pressure Pc)
        {
            // The percentage is converted to a fraction, so 5 % becomes 0.05.
            double r = byWeight / 100;
            m_SH = new SpecificHumidity(r, Pc);
            AddPart(m_SH);
        }

        public double Value()
        {
            double result = m_SH.Value() * 100;
            return result;
        }

        public DewFrostPoint DewFrostPointValue()
        {
            return m_SH.DewFrostPointValue();
        }
    }

    //Parts of Water Vapor per Parts of Dry Air (by volume).
    public class MixingRatioByVolume : HumidityObject
    {
        private Pressure m_Pc;
        private DewFrostPoint m_Tdf;

        public MixingRatioByVolume(DewFrostPoint Tdf, Pressure Pc)
        {
            //Test State = (Td/f, Pc) Dew or Frostpoint plus Chamber Pressure.

            m_Pc = Pc;
            m_Tdf = Tdf;
            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        public MixingRatioByVolume(Double Wvol, Pressure Pc)
        {
            //Test State = (Wvol, Pc) Mixing Ratio (# vapor parts / # dry air) and Chamber Pressure.
            //The vapor pressure follows from the ratio of vapor parts to dry air parts.
            m_Pc = Pc;
            // From W = pv / (Pc - pv), pv = W * Pc / (1 + W). For example, W = 0.01 at 101325 Pa
            // gives about 1003.2 Pa.
            Pressure pv = new Pressure((Wvol * Pc.Pa()) / (1 + Wvol), Pressure.Unit.Pa);
            m_Tdf = new DewFrostPoint(pv, Pc);
            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        public Double Value()
        {
            // When the vapor pressure equals Pc, the result is infinite and the object is marked
            // invalid but still returned.
            Double result = m_Tdf.VaporPressure().Pa() / (m_Pc.Pa() - m_Tdf.VaporPressure().Pa());

            if (Double.IsInfinity(result))
            {
                SetInvalid("Saturation Vapor Pressure at Td or Tf is equal to the total pressure.");
            }

            return result;
        }

        public DewFrostPoint DewFrostPointValue()
        {
            return m_Tdf;
        }
    }

    public class GrainsPerPound : HumidityObject
    {
        MixingRatioByWeight m_Wwt;

        public GrainsPerPound(DewFrostPoint Tdf, Pressure Pc)
        {
            m_Wwt = new MixingRatioByWeight(Tdf, Pc);
            AddPart(m_Wwt);
        }

        public GrainsPerPound(Double Grainslb, Pressure Pc)
        {
            // There are 7000 grains per pound, so 70 gr/lb gives a mass ratio of 0.01.
            Double wLb = Grainslb / 7000;
            m_Wwt = new MixingRatioByWeight(wLb, Pc);
            AddPart(m_Wwt);
        }

        public Double Value()
        {
            Double result = m_Wwt.Value() * 7000;
            return result;
        }

        public DewFrostPoint DewFrostPointValue()
        {
            return m_Wwt.DewFrostPointValue();
        }
    }
}
