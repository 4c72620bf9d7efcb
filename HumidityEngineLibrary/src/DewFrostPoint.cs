/*
 * Represents a dew or frost point as a vapor pressure paired with a total pressure, built from
 * that vapor pressure, from a dew point, or from a frost point. The temperature constructors
 * convert through SaturationVaporPressure (over water for dew, over ice for frost), so every
 * instance holds a vapor pressure. The dew point, the frost point and their saturation objects are
 * derived from that vapor pressure on demand, unless the matching temperature was the one given.
 * SatPressure bisects for the total pressure at which another temperature and phase give the same
 * vapor pressure.
 */
using System;

namespace HumidityEngineLibrary
{
    public class DewFrostPoint : HumidityObject
    {
        /// <summary>
        /// Stopping threshold, in pascals, on the change between successive bisection midpoints in
        /// SatPressure.
        /// </summary>
        private const double TOLERANCE = 1e-17;

        private Pressure m_Pc;
        private Pressure m_eTdf;
        /// <summary>
        /// Of m_Td and m_Tf, at most one is set, by the constructor used; the other stays null so
        /// the accessors compute it.
        /// </summary>
        private Temperature m_Td;
        private Temperature m_Tf;

        // Constructor.
        public DewFrostPoint(Pressure eTdf, Pressure Pc)
        {
            m_Pc = Pc;
            m_Td = null;
            m_Tf = null;
            m_eTdf = eTdf;

            Validate();
        }

        public DewFrostPoint(Temperature Td, Pressure Pc)
        {
            m_Pc = Pc;
            m_Td = Td;
            m_Tf = null;
            
            // Do the coupled object thing
            SaturationVaporPressure e = new SaturationVaporPressure(m_Td, m_Pc, WithRespectTo.water, SaturationVaporPressure.Type.eTd);
            // The vapor pressure is computed before Validate, which reads m_eTdf.
            m_eTdf = e.VaporPressure();

            Validate();
            AddPart(m_Td);
        }

        public DewFrostPoint(Pressure Pc, Temperature Tf)
        {
            m_Pc = Pc;
            m_Td = null;
            m_Tf = Tf;

            // Do the coupled object thing
            SaturationVaporPressure e = new SaturationVaporPressure(m_Tf, m_Pc, WithRespectTo.ice, SaturationVaporPressure.Type.eTf);
            m_eTdf = e.VaporPressure();
            
            Validate();
            AddPart(m_Tf);
        }

        public Pressure VaporPressure()
        {
            return m_eTdf;
        }

        public SaturationVaporPressure DewVaporPressure()
        {
            SaturationVaporPressure e;
            if (m_Td == null)
            {
                e = new SaturationVaporPressure(m_eTdf, m_Pc, WithRespectTo.water, SaturationVaporPressure.Type.eTd);
            }
            else
            {
                e = new SaturationVaporPressure(m_Td, m_Pc, WithRespectTo.water, SaturationVaporPressure.Type.eTd);
            }

            return e;
        }

        public Temperature DewPoint()
        {
            Temperature retVal = m_Td;
            // The dew point is null when the object was built from a vapor pressure or a frost
            // point. It is then solved from the vapor pressure over water and linked back to this
            // object.
            if (retVal == null)
            {
                SaturationVaporPressure e = new SaturationVaporPressure(m_eTdf, m_Pc, WithRespectTo.water, SaturationVaporPressure.Type.eTd);
                retVal = e.TemperatureValue();
                retVal.AddPart(this);
            }

            return retVal;
        }

        public SaturationVaporPressure FrostVaporPressure()
        {
            SaturationVaporPressure e;
            if (m_Tf == null)
            {
                e = new SaturationVaporPressure(m_eTdf, m_Pc, WithRespectTo.ice, SaturationVaporPressure.Type.eTf);
            }
            else
            {
                e = new SaturationVaporPressure(m_Tf, m_Pc, WithRespectTo.ice, SaturationVaporPressure.Type.eTf);
            }

            return e;
        }

        public Temperature FrostPoint()
        {
            Temperature retVal = m_Tf;
            // The frost point is null unless it was given. It is then solved from the vapor
            // pressure over ice.
            if (retVal == null)
            {
                SaturationVaporPressure e = new SaturationVaporPressure(m_eTdf, m_Pc, WithRespectTo.ice, SaturationVaporPressure.Type.eTf);
                retVal = e.TemperatureValue();
                retVal.AddPart(this);
            }

            return retVal;
        }

        public Pressure SatPressure(Temperature Ts, WithRespectTo TsPhase)
        {
            // Start out with hard-coded minimum value.
            Pressure min = new Pressure(0.001, Pressure.Unit.psia);
            Pressure max = new Pressure(4500, Pressure.Unit.psia);

            Pressure minBrent = new Pressure(0.0001, Pressure.Unit.psia);
            Pressure maxBrent = new Pressure(4501, Pressure.Unit.psia);
            bool isDone = false;

            // Bisect the pressure range.
            Pressure vpInputValue = VaporPressure();
            Pressure returnValue;
            Pressure xPrev = min;

            long count = 0;
            do
            {
                // Midpoint of the current bracket, which starts slightly wider than the 0.001–4500
                // psia limits so that convergence at an edge can be recognized as out of range.
                returnValue = minBrent + (maxBrent - minBrent) / 2;
                SaturationVaporPressure e = new SaturationVaporPressure(Ts, returnValue, TsPhase, SaturationVaporPressure.Type.eTs);

                // Scales the saturation vapor pressure at Ts by the ratio of m_Pc to the trial
                // pressure. Larger results raise the lower bound and smaller ones lower the upper
                // bound. Equality leaves the bracket unchanged, so the next midpoint repeats and
                // the loop ends.
                Pressure outPressure = new Pressure(m_Pc.Pa() / returnValue.Pa() * e.VaporPressure().Pa(), Pressure.Unit.Pa);

                if (outPressure > vpInputValue)
                {
                    minBrent = new Pressure(returnValue);
                }
                else if (outPressure < vpInputValue)
                {
                    maxBrent = new Pressure(returnValue);
                }

                // 1e-17 Pa is below the spacing of doubles at these pressures, so this holds only
                // once the midpoint stops changing.
                if (Math.Abs(returnValue.Pa() - xPrev.Pa()) < TOLERANCE)
                {
                    isDone = true;
                }

                xPrev = returnValue;

                // Gives up after 501 passes, or when converged outside 0.001–4500 psia, and marks
                // the result invalid.
                if ((count > 500) || (isDone && (returnValue.Pa() > max.Pa() || returnValue.Pa() < min.Pa())))
                {
                    returnValue.SetInvalid("Unable to solve for Saturation Pressure. The result is outside of the pressure range.");
                    break;
                }

                count++;
            } while (!isDone);

            // Record what was used to develop this.
            returnValue.AddPart(Ts);
            returnValue.AddPart(vpInputValue);

            return returnValue;
        }

        private void Validate()
        {
            // Make sure eTdf is less than the total pressure.
            if ((m_eTdf.Pa() > (m_Pc.Pa() + 0.01)))
            {
                m_eTdf.SetInvalid("Saturation Vapor Pressure at Td or Tf greater than the total pressure.");
            }

            // Tie the parts together.
            AddPart(m_Pc);
            AddPart(m_eTdf);
        }
    }
}
