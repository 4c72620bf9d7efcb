/*
 * Relates a dew/frost point to relative humidity as its vapor pressure over a saturation vapor
 * pressure, in percent. The percent constructor inverts this to build the dew/frost point, and
 * both constructors then run Validate.
 */
namespace HumidityEngineLibrary
{
    /// <summary>
    /// Computes the relative humidity for a given dew frost point and temperature.
    /// </summary>
    public class RelativeHumidity : HumidityObject
	{
        public RelativeHumidity(DewFrostPoint Tdf, SaturationVaporPressure eTc)
        {
            m_eTc = eTc;
            m_Tdf = Tdf;
            Validate();
        }
        public RelativeHumidity(double PercentRH, SaturationVaporPressure eTc)
        {
            m_eTc = eTc;
            // For example 50% over a 2339 Pa saturation pressure gives 1169.5 Pa.
            Pressure P = new Pressure(PercentRH / 100d * m_eTc.VaporPressure().Pa(), Pressure.Unit.Pa);
            m_Tdf = new DewFrostPoint(P, eTc.PressureValue());
            Validate();
        }
        public double Value()
        {
            double RH = m_Tdf.VaporPressure().Pa() / m_eTc.VaporPressure().Pa();
            return RH * 100d;
        }
		public DewFrostPoint DewFrostPointValue()
		{
			// Every call adds this object to the returned dew/frost point's parts again.
			m_Tdf.AddPart(this);
			return m_Tdf;
		}
        private void Validate()
        {
            double rh = Value();

            // A small margin absorbs rounding; 100.5% only marks extrapolation, while above about
            // 101% the dew/frost point is also invalid.
            if (rh > 100.00000009)
            {
                m_Tdf.SetExtrapolatedFlag();
                if (rh > 100.9999999) { m_Tdf.SetInvalid("Relative Humidity well over 100%"); } 
            }

            AddPart(m_eTc);
            AddPart(m_Tdf);
        }
        private SaturationVaporPressure m_eTc;
        private DewFrostPoint m_Tdf;
	}
}
