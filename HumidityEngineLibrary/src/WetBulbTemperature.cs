namespace HumidityEngineLibrary
{
    /// <summary>
    /// Wet Bulb Temperature
    /// </summary>
    public class WetBulbTemperature : HumidityObject
    {
        private const double TOLERANCE = 1e-17;
        /// <summary>
        /// Static, so the coefficient type is shared by all instances and threads. The instance
        /// lock below does not protect it.
        /// </summary>
        private static Coefficient m_Atype = Coefficient.Ferrel;
        private static double m_A = 0.00067;
        private Pressure m_Pc;
        private Temperature m_Tc;
        private DewFrostPoint m_Tdf;
        private WithRespectTo m_Phase;
        private object m_lock = new object();

        /// <summary>
        /// Constructor with evaluated output
        /// </summary>
        /// <param name="Tdf">Dew/Frost Point</param>
        /// <param name="Pc">Pressure</param>
        /// <param name="Tc">Temperature</param>
        /// <param name="phase">Phase</param>
        public WetBulbTemperature(DewFrostPoint Tdf, Pressure Pc, Temperature Tc, WithRespectTo phase)
        {
            m_Tc = Tc;
            m_Pc = Pc;
            m_Phase = phase;
            m_Tdf = Tdf;

            AddPart(m_Tc);
            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Constructor with Wet Bulb Temperature
        /// </summary>
        /// <param name="Tw">Wet Bulb Temperature</param>
        /// <param name="Pc">Pressure</param>
        /// <param name="Tc">Temperature</param>
        /// <param name="phase">Phase</param>
        public WetBulbTemperature(Temperature Tw, Pressure Pc, Temperature Tc, WithRespectTo phase)
        {
            m_Tc = Tc;
            m_Pc = Pc;
            m_Phase = phase;

            // Given the wet-bulb temperature, the psychrometer equation gives the vapour pressure
            // directly, and from that the dew/frost point.
            Pressure Pv = CalculateDewFrostSVP(Tw, false);
            
            m_Tdf = new DewFrostPoint(Pv, Pc);

            AddPart(m_Tc);
            AddPart(m_Pc);
            AddPart(m_Tdf);
        }

        /// <summary>
        /// Provided for debugging purposes
        /// </summary>
        /// <returns>value in result</returns>
        public Temperature Value()
        {
            lock (m_lock)
            {
                //Initial Guesses
                Temperature lower = new Temperature(m_Tdf.DewPoint().Celsius()-1.0, Temperature.Unit.C);
                // Bounds that are used only to reject the solved result; the search below does not
                // start from them.
                Temperature upper = new Temperature(m_Tc.Celsius(), Temperature.Unit.C);
                Pressure Pv = m_Tdf.VaporPressure();

                Temperature Tw = new Temperature(-25.0, Temperature.Unit.C);
                // SVP minus the psychrometer term at −25 °C is used to pick the lower end of the
                // bisection bracket.
                Pressure Pws = CalculateDewFrostSVP(Tw, true);

                // Lower bisection bound: −251 °C or −151 °C. The upper bound starts
                // at 151 °C.
                Temperature lowerBound = (Pv < Pws) ? new Temperature(-251.0, Temperature.Unit.C) : new Temperature(-151.0, Temperature.Unit.C);
                Temperature upperBound = new Temperature(151.0, Temperature.Unit.C);

                bool solved = false;
                Temperature last = lower;
                long iterations = 0;

                do
                {

                    // Bisection midpoint. The bound subtraction gives a TemperatureSpan, which is
                    // halved and added back as a Temperature.
                    Tw = lowerBound + (upperBound - lowerBound) / 2.0;

                    Pws = CalculateDewFrostSVP(Tw, true);

                    // The psychrometric pressure rises with Tw, so a value above Pv moves the
                    // upper bound down. An exact match moves neither bound, and the next step then
                    // stops on the tolerance.
                    if (Pws > Pv)
                        upperBound = new Temperature(Tw);
                    else if (Pws < Pv)
                        lowerBound = new Temperature(Tw);

                    // Converged once successive midpoints differ by less than the tolerance in
                    // kelvin.
                    if (System.Math.Abs(Tw.Kelvin() - last.Kelvin()) < TOLERANCE)
                        solved = true;

                    last = Tw;

                    // The iteration cap ends a search that does not converge. A converged value
                    // outside dew point −1 °C to Tc is marked invalid rather than returned as
                    // valid.
                    if (iterations > 500 || (solved && (Tw.Kelvin() > upper.Kelvin() || Tw.Kelvin() < lower.Kelvin())))
                    {
                        Tw.SetInvalid("Unable to solve for Wet Bulb Temperature. The result is outside of the temperature range.");
                        break;
                    }

                    ++iterations;

                } while (!solved);

                Tw.AddPart(this);
                return Tw;
            }
        }

        /// <summary>
        /// return the Dew/Frost Point calculated from the PPM function.
        /// </summary>
        /// <returns>Dew/Frost Point</returns>
        public DewFrostPoint DewFrostPointValue()
        {
            lock (m_lock)
            {
                return m_Tdf;
            }
        }

        private double GetPsychrometerCoefficient(Temperature Tw)
        {
            lock (m_lock)
            {
                if (m_Atype == Coefficient.Ferrel)
                {
                    double a = 0.00066 * (1.0 + 0.00115 * Tw.Celsius());
                    m_A = a;
                    return a;
                }
                return m_A;
            }
        }

        private Pressure CalculateDewFrostSVP(Temperature Tw, bool AllowNegative)
        {
            lock (m_lock)
            {
                SaturationVaporPressure SVP = new SaturationVaporPressure(Tw, m_Pc, m_Phase, SaturationVaporPressure.Type.eTw);
                double A = GetPsychrometerCoefficient(Tw);
                if (AllowNegative)
                {
                    // The psychrometer equation can give a negative result far from the solution,
                    // so the bisection needs a PressureSpan, which is not flagged below zero.
                    return new PressureSpan(SVP.VaporPressure().Pa() - (A * m_Pc.Pa() * (m_Tc.Celsius() - Tw.Celsius())), Pressure.Unit.Pa);
                }
                return new Pressure(SVP.VaporPressure().Pa() - (A * m_Pc.Pa() * (m_Tc.Celsius() - Tw.Celsius())), Pressure.Unit.Pa);
            }
        }

        /// <summary>
        /// Psychrometer Coefficient
        /// </summary>
        public enum Coefficient
        {
            /// <summary>
            /// Ferrel
            /// </summary>
            Ferrel,
            /// <summary>
            /// Other
            /// </summary>
            Other
        }

        /// <summary>
        /// Set Psychrometer Coefficient
        /// </summary>
        /// <param name="coefficient">Psychometer Coefficient Type</param>
        /// <param name="A">Psychometer Coefficient</param>
        public static void PsychrometerCoefficient(Coefficient coefficient, double A)
        {
            m_Atype = coefficient;
            // With Ferrel selected, A is replaced on the next evaluation, so a value given here
            // only persists for Other.
            m_A = A;
        }

        /// <summary>
        /// Return Psychrometer Coefficient
        /// </summary>
        /// <returns>Psychometer Coefficient</returns>
        public static double PsychrometerCoefficient()
        {
            return m_A;
        }

        /// <summary>
        /// Convert a string to a psychrometer coefficient object.
        /// (Ferrel = 0, Other = 1)
        /// </summary>
        /// <param name="text">C# code used to represent a psychrometer coefficient object</param>
        /// <returns>corresponding value for the psychrometer coefficient</returns>
        public static Coefficient StringToCoefficient(string text)
        {
            switch (text)
            {
                case "Ferrel":
                    return Coefficient.Ferrel;
                case "Other":
                    return Coefficient.Other;
                default:
                    throw new System.ArgumentException("Invalid Psychrometer Coefficient Type.");
            }
        }
    }
}
