/*
 * Computes saturation vapor pressure over water or ice as an ideal value from Sonntag's or
 * Wexler/Greenspan's equation times an enhancement factor, or bisects for the temperature that
 * yields a given saturation vapor pressure. The equation choice, the enhancement switch and the
 * uncertainty to apply per Type are static settings shared by every instance. All results are
 * computed inside the constructors, so those settings must be made before construction. Every
 * formula, polynomial and coefficient setter reads the single m_temperature field, which the
 * inverse solver rewrites on each step. Validate finally flags out-of-range inputs and links
 * temperature, pressure and this object as parts.
 */
using System;

namespace HumidityEngineLibrary
{
    /// <summary>
    /// Represents Saturation Vapor Pressure.  Derived from HumidityObject.
    /// </summary>
    public class SaturationVaporPressure : HumidityObject
    {
        #region Public
        /// <summary>
        /// Selects which ideal saturation vapor pressure formula CalculateIdealVaporPressure
        /// dispatches to; read through the static m_equation.
        /// </summary>
        public enum Equation
        {
            Sonntag,
            WexlerGreenspan
        }

        /// <summary>
        /// Each member's integer value indexes m_uType, so each kind keeps its own uncertainty
        /// setting. It also picks the label returned by the two ToString helpers below.
        /// </summary>
        public enum Type
        {
            eTs,
            eTc,
            eTf,
            eTd,
            eTw
        }

        /// <summary>
        /// Chooses which term is shifted by its tabulated uncertainty, and in which direction: the
        /// ideal pressure (Sonntag or Wexler tables) or the enhancement factor (Greenspan table).
        /// </summary>
        public enum UncertaintyToApply
        {
            None,
            SaturationVaporPressureLow,
            SaturationVaporPressureHigh,
            EnhancementFactorLow,
            EnhancementFactorHigh
        }

        /// <summary>
        /// Resets the slot for every Type member to None; affects only instances constructed
        /// afterwards, because results are computed once in the constructors.
        /// </summary>
        public static void ApplyNoUncertainties()
        {
            foreach (Type what in Enum.GetValues(typeof(Type)))
            {
                m_uType[(int)what] = UncertaintyToApply.None;
            }
        }

        /// <summary>
        /// Sets the uncertainty for one Type only; the other slots keep their previous settings.
        /// </summary>
        public static void ApplyUncertainty(Type what, UncertaintyToApply uType)
        {
            m_uType[(int)what] = uType;
        }

        /// <summary>
        /// Forward path: the temperature is known, so the ideal pressure and the enhancement factor
        /// are computed directly, with any configured uncertainty applied.
        /// </summary>
        public SaturationVaporPressure(Temperature T, Pressure P, WithRespectTo phase, Type type)
        {
            m_temperature = T;
            m_pressure = P;
            m_phase = phase;
            m_type = type;
            // The coefficient arrays must exist before any calculation, because each formula fills
            // and reads them.
            m_coef = new double[8];
            m_alphaCoef = new double[4];
            m_betaCoef = new double[4];
            // The ideal pressure comes first because the enhancement factor takes it as the SVP
            // argument in its e/P and P/e terms.
            m_idealVaporPressure = CalculateIdealVaporPressure(true);
            m_enhancementFactor = CalculateEnhancementFactor(m_idealVaporPressure, true);
            // Runs last so that it checks the final temperature and pressure and can link the
            // already computed ideal pressure to this object.
            Validate();
        }

        /// <summary>
        /// Inverse path: the temperature is unknown and is found by bisection from the given
        /// saturation vapor pressure. m_pressure and m_phase must be assigned before
        /// CalculateTemperature, because every trial evaluation reads them.
        /// </summary>
        public SaturationVaporPressure(Pressure SVP, Pressure P, WithRespectTo phase, Type type)
        {
            m_pressure = P;
            m_phase = phase;
            m_type = type;
            m_coef = new double[8];
            m_alphaCoef = new double[4];
            m_betaCoef = new double[4];
            // Solves with uncertainties off, so m_temperature is the temperature at which the
            // nominal formula reproduces SVP.
            CalculateTemperature(SVP);
            m_idealVaporPressure = CalculateIdealVaporPressure(false);
            m_enhancementFactor = CalculateEnhancementFactor(m_idealVaporPressure, false);

            // When an uncertainty is configured for this Type, the shifted pressure ip × e is
            // computed at the nominal temperature, and the solver runs again on that value. Only
            // m_temperature moves; m_idealVaporPressure and m_enhancementFactor keep their
            // unshifted values from the lines above.
            if (m_uType[(int)m_type] != UncertaintyToApply.None)
            {
                Pressure ip = CalculateIdealVaporPressure(true);
                double e = CalculateEnhancementFactor(ip, true);
                CalculateTemperature(ip * e);
            }
            Validate();
        }

        /// <summary>
        /// Static setting shared by all instances; it also changes the equation name in Validate's
        /// messages.
        /// </summary>
        public static void EquationType(Equation equation)
        {
            m_equation = equation;
        }

        public static Equation EquationType()
        {
            return m_equation;
        }

        /// <summary>
        /// Static switch for all instances; when false, CalculateEnhancementFactor returns 1.0 and
        /// Validate skips the pressure checks.
        /// </summary>
        public static void isEnhanced(bool enhanced)
        {
            m_isEnhanced = enhanced;
        }

        /// <summary>
        /// True only when the static switch is on and this instance has a non-null pressure.
        /// Without a pressure, enhancement is treated as off.
        /// </summary>
        public bool isEnhanced()
        {
            lock (m_lock)
            {
                return m_isEnhanced && m_pressure != null ? true : false;
            }
        }

        public Temperature TemperatureValue()
        {
            lock (m_lock)
            {
                return m_temperature;
            }
        }

        public Pressure PressureValue()
        {
            lock (m_lock)
            {
                return m_pressure;
            }
        }

        public WithRespectTo Phase()
        {
            lock (m_lock)
            {
                return m_phase;
            }
        }

        /// <summary>
        /// The enhanced saturation vapor pressure: the stored ideal pressure scaled by the factor.
        /// When enhancement is off the factor is 1.0 and this equals IdealVaporPressure().
        /// </summary>
        public Pressure VaporPressure()
        {
            lock (m_lock)
            {
                return m_idealVaporPressure * m_enhancementFactor;
            }
        }

        public Pressure IdealVaporPressure()
        {
            lock (m_lock)
            {
                return m_idealVaporPressure;
            }
        }

        public double EnhancementFactor()
        {
            lock (m_lock)
            {
                return m_enhancementFactor;
            }
        }

        /// <summary>
        /// Accepts several spellings for the second equation; any other text, including a different
        /// capitalisation, throws ArgumentException.
        /// </summary>
        public static Equation StringToEquation(string text)
        {
            switch (text)
            {
                case "Sonntag":
                    return Equation.Sonntag;

                case "Wexler":
                case "WexlerGreenspan":
                case "Wexler/Greenspan":
                case "Wexler Greenspan":
                case "WexlerHardy":
                case "Wexler/Hardy":
                case "Wexler Hardy":
                case "WexlerGreenspanHardy":
                case "Wexler/Greenspan/Hardy":
                case "Wexler Greenspan Hardy":
                    return Equation.WexlerGreenspan;

                default:
                    throw new ArgumentException("Invalid Equation Type.");
            }
        }

        /// <summary>
        /// The "Wexler/Hardy" label is one of the spellings StringToEquation accepts, so the two
        /// methods round-trip.
        /// </summary>
        public static string EquationToString(Equation equation)
        {
            switch (equation)
            {
                case Equation.Sonntag:
                    return "Sonntag";

                case Equation.WexlerGreenspan:
                    return "Wexler/Hardy";

                default:
                    throw new ArgumentException("Invalid Equation Type.");
            }
        }

        /// <summary>
        /// Default is reached only for integer values cast to Type that match no member.
        /// </summary>
        public static string EnhancementTypeToString(Type type)
        {
            switch (type)
            {
                case Type.eTs:
                    return "F@Ts,Ps";

                case Type.eTc:
                    return "F@Tt,Pt";

                case Type.eTf:
                    return "F@Tf,Pt";

                case Type.eTd:
                    return "F@Td,Pt";

                case Type.eTw:
                    return "F@Tw,Pt";

                default:
                    throw new ArgumentException("Invalid Type.");
            }
        }

        /// <summary>
        /// Same mapping as the enhancement labels, but with SVP@ prefixes; invalid casts throw.
        /// </summary>
        public static string SaturationVaporPressureTypeToString(Type type)
        {
            switch (type)
            {
                case Type.eTs:
                    return "SVP@Ts";

                case Type.eTc:
                    return "SVP@Tt";

                case Type.eTf:
                    return "SVP@Tf";

                case Type.eTd:
                    return "SVP@Td";

                case Type.eTw:
                    return "SVP@Tw";

                default:
                    throw new ArgumentException("Invalid Type.");
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Static defaults: enhancement on and Sonntag's equation, until a static setter changes
        /// them.
        /// </summary>
        private static bool m_isEnhanced = true;
        private static Equation m_equation = Equation.Sonntag;
        /// <summary>
        /// Convergence threshold in kelvin for the step between successive bisection midpoints.
        /// </summary>
        private const double TOLERANCE = 1E-17;
        /// <summary>
        /// Per-instance lock. The lock statement is reentrant on the same thread, so private
        /// helpers that lock again while a caller holds it do not deadlock.
        /// </summary>
        private object m_lock = new object();
        private Temperature m_temperature;
        private Pressure m_pressure;
        private Pressure m_idealVaporPressure;
        private double m_enhancementFactor;
        private WithRespectTo m_phase;
        /// <summary>
        /// Shared scratch space for the ideal-pressure formulas. Sonntag uses indices 0–4, Wexler
        /// water 0–7 and Wexler ice 0–5, and each formula refills the array before use.
        /// </summary>
        private double[] m_coef;
        private double[] m_alphaCoef;
        private double[] m_betaCoef;
        private Type m_type;
        /// <summary>
        /// One slot per Type member, indexed by the cast enum value; adding a Type member requires
        /// enlarging this array.
        /// </summary>
        private static UncertaintyToApply[] m_uType = new UncertaintyToApply[5];

        /// <summary>
        /// Marks values as invalid or extrapolated according to the ranges below, then registers
        /// them as parts.
        /// </summary>
        private void Validate()
        {
            lock (m_lock)
            {
                bool isEnh = isEnhanced();

                if (isEnh == true)
                {
                    // Worked example: 1000 psi is about 6.89 MPa, which is at or below 5000 psi
                    // but above 5 MPa, so it is flagged extrapolated rather than invalid.
                    // Pressures up to 5 MPa get no flag.
                    if (m_pressure.Psi() > 5000)
                    {
                        m_pressure.SetInvalid("Pressure out of range for Greenspan's Enhancement Factor Equation.");
                    }
                    else if (m_pressure.MPa() > 5.0)
                    {
                        m_pressure.SetExtrapolatedFlag();
                    }
                    // The pressure becomes a part only when enhancement is active, because only
                    // then does the result depend on it.
                    AddPart(m_pressure);
                }

                switch (m_phase)
                {
                    case WithRespectTo.water:
                        // Outside −150 °C to 150 °C is invalid for either equation. The branches
                        // below only flag extrapolation.
                        if (m_temperature.Celsius() < -150.0 || m_temperature.Celsius() > 150.0)
                        {
                            m_temperature.SetInvalid("Temperature out of range with respect to water for " + EquationToString(m_equation) + "'s Equation.");
                        }
                        else if (isEnh == true && (m_temperature.Celsius() < -50.0 || m_temperature.Celsius() > 100.0))
                        {
                            // With enhancement on, the non-extrapolated band narrows to −50 °C to
                            // 100 °C. For example, −75 °C is extrapolated when enhanced, but
                            // passes without a flag when not enhanced, since it lies inside −100
                            // °C to 100 °C.
                            m_temperature.SetExtrapolatedFlag();
                        }
                        else if (m_temperature.Celsius() < -100 || m_temperature.Celsius() > 100)
                        {
                            m_temperature.SetExtrapolatedFlag();
                        }
                        break;

                    case WithRespectTo.ice:
                        // Ice is invalid above the water triple point or below −150 °C, and
                        // extrapolated between −150 °C and −100 °C.
                        if (m_temperature.IsAboveWaterTriplePoint() || m_temperature.Celsius() < -150.0)
                        {
                            m_temperature.SetInvalid("Temperature out of range with respect to ice for " + EquationToString(m_equation) + "'s Equation.");
                        }
                        else if (m_temperature.Celsius() < -100.0)
                        {
                            m_temperature.SetExtrapolatedFlag();
                        }
                        break;

                    default:
                        // Reached only for a WithRespectTo value that is neither water nor ice.
                        throw new ArgumentException("Invalid Phase.");
                }
                AddPart(m_temperature);
                // Links the stored ideal pressure back to this object, so the ideal pressure must
                // be non-null by the time Validate runs.
                m_idealVaporPressure.AddPart(this);
            }
        }

        /// <summary>
        /// Bisection on temperature. Each trial sets m_temperature to the midpoint, evaluates the
        /// ideal pressure times the enhancement factor there, and keeps the half whose pressure
        /// brackets SVP. No uncertainty is applied in the trials.
        /// </summary>
        private void CalculateTemperature(Pressure SVP)
        {
            lock (m_lock)
            {
                Temperature min = new Temperature(-150.0, Temperature.Unit.C);
                Temperature max = new Temperature(150.0, Temperature.Unit.C);
                // Seeds a probe at −25 °C, so that the formulas, which read m_temperature, can
                // produce a reference pressure for choosing the lower bound.
                m_temperature = new Temperature(-25, Temperature.Unit.C);

                Pressure idealVaporPressure = CalculateIdealVaporPressure(false);
                Pressure pressure = idealVaporPressure * CalculateEnhancementFactor(idealVaporPressure, false);

                // If SVP is at or above the pressure at −25 °C, the root is searched from −151 °C.
                // Otherwise the lower bound drops to −251 °C, so very low pressures still fall
                // inside the bracket.
                Temperature lower = SVP >= pressure ? new Temperature(-151, Temperature.Unit.C) : new Temperature(-251, Temperature.Unit.C);
                Temperature upper = new Temperature(151, Temperature.Unit.C);

                bool foundSolution = false;
                Temperature lastTemperature = min;
                long ctr = 0;
                do
                {
                    // Midpoint of the current bracket. For example, the first step from −151 °C
                    // and 151 °C tests 0 °C; for an SVP reached near 20 °C, the lower bound then
                    // moves to 0 °C and the next trial is 75.5 °C.
                    m_temperature = new Temperature(lower + (upper - lower) / 2);

                    idealVaporPressure = CalculateIdealVaporPressure(false);
                    pressure = idealVaporPressure * CalculateEnhancementFactor(idealVaporPressure, false);

                    // On an exact match neither bound moves, so the next midpoint repeats, the
                    // step becomes 0 and the loop ends as converged.
                    if (pressure > SVP)
                    {
                        upper = new Temperature(m_temperature);
                    }
                    else if (pressure < SVP)
                    {
                        lower = new Temperature(m_temperature);
                    }

                    // Convergence is judged only by how far the midpoint moved between iterations,
                    // not by the pressure residual.
                    if (Math.Abs(m_temperature.Kelvin() - lastTemperature.Kelvin()) < TOLERANCE)
                    {
                        foundSolution = true;
                    }
                    lastTemperature = m_temperature;

                    // Gives up after more than 500 iterations, or when a converged midpoint lies
                    // outside −150 °C to 150 °C. Either way the temperature is marked invalid with
                    // a phase-specific message and the loop is left.
                    if (ctr > 500 || (foundSolution == true && (m_temperature.Kelvin() > max.Kelvin() || m_temperature.Kelvin() < min.Kelvin())))
                    {
                        string endString = "Unable to inverse solve for Temperature given Saturation Vapor Pressure. Result is out of range with respect to ";
                        switch (m_phase)
                        {
                            case WithRespectTo.water:
                                endString += "water.";
                                break;

                            case WithRespectTo.ice:
                                endString += "ice.";
                                break;
                        }

                        m_temperature.SetInvalid(endString);
                        break;
                    }
                    ctr++;
                }
                while (foundSolution == false);

                // Links the target pressure to the resulting temperature, whether or not the solve
                // succeeded.
                m_temperature.AddPart(SVP);
            }
        }

        /// <summary>
        /// Dispatches on the static equation setting. withUncertainty passes through so that the
        /// formula can shift its result by the configured SaturationVaporPressureLow/High amount.
        /// </summary>
        private Pressure CalculateIdealVaporPressure(bool withUncertainty)
        {
            lock (m_lock)
            {
                switch (m_equation)
                {
                    case Equation.Sonntag:
                        return CalculateSonntagSVP(withUncertainty);

                    case Equation.WexlerGreenspan:
                        return CalculateWexlerGreenspanSVP(withUncertainty);

                    default:
                        throw new ArgumentException("Invalid Equation Type.");
                }
            }
        }

        /// <summary>
        /// Returns 1.0 unless isEnhanced() is true. Otherwise it evaluates exp(α(1 − e/P) + β(P/e −
        /// 1)) with e = SVP and P = m_pressure in pascals. Worked example below 0 °C on water: α ≈
        /// 3.62e-4, β = exp(−10.7604) ≈ 2.12e-5, P = 101325 Pa, e = 611 Pa; the terms are 3.60e-4 +
        /// 0.00349, giving F ≈ 1.0039.
        /// </summary>
        private double CalculateEnhancementFactor(Pressure SVP, bool withUncertainty)
        {
            lock (m_lock)
            {
                double F = 1.0;

                if (isEnhanced() == true)
                {
                    //- set alpha and beta coefficients depending on Phase and whether Temperature is above or below 0C
                    SetEnhancementCoefficients();

                    //- using Greenspan's Enhancement Factor equation here
                    F = Math.Exp(Alpha() * (1.0 - SVP.Pa() / m_pressure.Pa()) + Beta() * ((m_pressure.Pa() / SVP.Pa()) - 1.0));

                    // The shift is F times the tabulated value over 10000, subtracted for Low and
                    // added for High; the SVP uncertainty types leave F unchanged here.
                    if (withUncertainty == true)
                    {
                        switch (m_uType[(int)m_type])
                        {
                            case UncertaintyToApply.EnhancementFactorLow:
                                F = F - CalculateEnhancementFactorUncertainty(F);
                                break;

                            case UncertaintyToApply.EnhancementFactorHigh:
                                F = F + CalculateEnhancementFactorUncertainty(F);
                                break;
                        }
                    }
                }
                else
                {
                    double t = m_temperature.Celsius();
                }

                return F;
            }
        }

        /// <summary>
        /// Cubic polynomial in Celsius: a0 + a1·t + a2·t² + a3·t³. At exactly 0 °C it reduces to
        /// a0.
        /// </summary>
        private double Alpha()
        {
            lock (m_lock)
            {
                double a = 0.0;
                for (int i = 0; i < 4; i++)
                {
                    a = a + m_alphaCoef[i] * Math.Pow(m_temperature.Celsius(), i);
                }
                return a;
            }
        }

        /// <summary>
        /// Same cubic form as Alpha() but exponentiated, so the result is always positive; at 0 °C
        /// it is exp(b0).
        /// </summary>
        private double Beta()
        {
            lock (m_lock)
            {
                double b = 0.0;
                for (int i = 0; i < 4; i++)
                {
                    b = b + m_betaCoef[i] * Math.Pow(m_temperature.Celsius(), i);
                }
                return Math.Exp(b);
            }
        }

        /// <summary>
        /// Chooses coefficients by temperature scale first, then by temperature. Above 0 °C one set
        /// serves both phases; at or below 0 °C water has its own set, and ice splits again at −50
        /// °C. Any other scale throws.
        /// </summary>
        private void SetEnhancementCoefficients()
        {
            lock (m_lock)
            {
                if (Temperature.IsIPTS68())
                {
                    if (m_temperature.Celsius() > 0)
                    {
                        m_alphaCoef[0] = 3.53624E-04;
                        m_alphaCoef[1] = 2.93228E-05;
                        m_alphaCoef[2] = 2.61474E-07;
                        m_alphaCoef[3] = 8.57538E-09;
                        m_betaCoef[0] = -10.7588;
                        m_betaCoef[1] = 6.32529E-02;
                        m_betaCoef[2] = -2.53591E-04;
                        m_betaCoef[3] = 6.33784E-07;
                    }
                    else
                    {
                        switch (m_phase)
                        {
                            case WithRespectTo.water:
                                m_alphaCoef[0] = 3.62183E-04;
                                m_alphaCoef[1] = 2.60553E-05;
                                m_alphaCoef[2] = 3.86501E-07;
                                m_alphaCoef[3] = 3.82449E-09;
                                m_betaCoef[0] = -10.7604;
                                m_betaCoef[1] = 0.0639725;
                                m_betaCoef[2] = -2.63416E-04;
                                m_betaCoef[3] = 1.67254E-06;
                                break;

                            case WithRespectTo.ice:
                                // The split is strict: −50 °C itself takes the lower-temperature
                                // set.
                                if (m_temperature.Celsius() > -50.0)
                                {
                                    m_alphaCoef[0] = 3.61345E-04;
                                    m_alphaCoef[1] = 2.94650E-05;
                                    m_alphaCoef[2] = 5.21676E-07;
                                    m_alphaCoef[3] = 5.01622E-09;
                                    m_betaCoef[0] = -10.7401;
                                    m_betaCoef[1] = 7.36812E-02;
                                    m_betaCoef[2] = -2.68806E-04;
                                    m_betaCoef[3] = 1.53964E-06;
                                }
                                else
                                {
                                    m_alphaCoef[0] = 9.88896E-04;
                                    m_alphaCoef[1] = 5.74491E-05;
                                    m_alphaCoef[2] = 8.90422E-07;
                                    m_alphaCoef[3] = 6.20355E-09;
                                    m_betaCoef[0] = -10.4148;
                                    m_betaCoef[1] = 9.11735E-02;
                                    m_betaCoef[2] = 5.14117E-05;
                                    m_betaCoef[3] = 3.55087E-06;
                                }
                                break;

                            default:
                                throw new ArgumentException("Invalid Phase.");
                        }
                    }
                }
                else if (Temperature.IsITS90())
                {
                    if (m_temperature.Celsius() > 0)
                    {
                        m_alphaCoef[0] = 3.53624E-04;
                        m_alphaCoef[1] = 2.9328363E-05;
                        m_alphaCoef[2] = 2.6168979E-07;
                        m_alphaCoef[3] = 8.5813609E-09;
                        m_betaCoef[0] = -10.7588;
                        m_betaCoef[1] = 0.063268134;
                        m_betaCoef[2] = -2.5368934E-04;
                        m_betaCoef[3] = 6.3405286E-07;
                    }
                    else
                    {
                        switch (m_phase)
                        {
                            case WithRespectTo.water:
                                m_alphaCoef[0] = 3.62183E-04;
                                m_alphaCoef[1] = 2.6061244E-05;
                                m_alphaCoef[2] = 3.866777E-07;
                                m_alphaCoef[3] = 3.8268958E-09;
                                m_betaCoef[0] = -10.7604;
                                m_betaCoef[1] = 0.063987441;
                                m_betaCoef[2] = -2.6351566E-04;
                                m_betaCoef[3] = 1.6725084E-06;
                                break;

                            case WithRespectTo.ice:
                                if (m_temperature.Celsius() > -50.0)
                                {
                                    m_alphaCoef[0] = 3.61345E-04;
                                    m_alphaCoef[1] = 2.9471685E-05;
                                    m_alphaCoef[2] = 5.2191167E-07;
                                    m_alphaCoef[3] = 5.019421E-09;
                                    m_betaCoef[0] = -10.7401;
                                    m_betaCoef[1] = 0.073698447;
                                    m_betaCoef[2] = -2.6890021E-04;
                                    m_betaCoef[3] = 1.5395086E-06;
                                }
                                else
                                {
                                    m_alphaCoef[0] = 9.8830022E-04;
                                    m_alphaCoef[1] = 5.7429701E-05;
                                    m_alphaCoef[2] = 8.9023096E-07;
                                    m_alphaCoef[3] = 6.2038841E-09;
                                    m_betaCoef[0] = -10.415113;
                                    m_betaCoef[1] = 9.1177156E-02;
                                    m_betaCoef[2] = 5.1128274E-05;
                                    m_betaCoef[3] = 3.5499292E-06;
                                }
                                break;

                            default:
                                throw new ArgumentException("Invalid Phase.");
                        }
                    }
                }
                else
                {
                    // Thrown when Temperature reports neither scale, so the enhancement factor
                    // cannot be computed without a known scale.
                    throw new ArgumentException("Invalid Temperature Scale for Greenspans's Enhancement Factor Equation.");
                }
            }
        }

        /// <summary>
        /// Scales F by the tabulated value divided by 10000. For example, a table value of 50 with
        /// F = 1.004 gives a shift of about 0.00502.
        /// </summary>
        private double CalculateEnhancementFactorUncertainty(double F)
        {
            lock (m_lock)
            {
                double percentFactor = EnhancementFactorUncertaintyTable.GetUncertainty(m_pressure, m_temperature);
                double EFactor = F * (percentFactor / 10000.0);
                return EFactor;
            }
        }

        /// <summary>
        /// Sonntag form, with T in kelvin: exp(c0/T + c1 + c2·T + c3·T² + c4·ln T), in pascals.
        /// Water and ice differ only in the coefficient set loaded first.
        /// </summary>
        private Pressure CalculateSonntagSVP(bool withUncertainty)
        {
            lock (m_lock)
            {
                double svp = 0.0;
                switch (m_phase)
                {
                    case WithRespectTo.water:
                        SetSonntagWaterSVPCoefficients();
                        svp = Math.Exp(m_coef[0] / m_temperature.Kelvin() + m_coef[1] + m_coef[2] * m_temperature.Kelvin() + m_coef[3] * Math.Pow(m_temperature.Kelvin(), 2) + m_coef[4] * Math.Log(m_temperature.Kelvin()));
                        Pressure sonntagWaterSPV = new Pressure(svp, Pressure.Unit.Pa);
                        // The shift is the SVP times a parts-per-million value looked up at the
                        // current temperature, subtracted for Low and added for High;
                        // enhancement-factor uncertainty types leave the pressure unchanged here.
                        if (withUncertainty == true)
                        {
                            switch (m_uType[(int)m_type])
                            {
                                case UncertaintyToApply.SaturationVaporPressureLow:
                                    sonntagWaterSPV = sonntagWaterSPV - CalculateSonntagWaterUncertainty(sonntagWaterSPV);
                                    break;

                                case UncertaintyToApply.SaturationVaporPressureHigh:
                                    sonntagWaterSPV = sonntagWaterSPV + CalculateSonntagWaterUncertainty(sonntagWaterSPV);
                                    break;
                            }
                        }
                        return sonntagWaterSPV;

                    case WithRespectTo.ice:
                        SetSonntagIceSVPCoefficients();
                        svp = Math.Exp(m_coef[0] / m_temperature.Kelvin() + m_coef[1] + m_coef[2] * m_temperature.Kelvin() + m_coef[3] * Math.Pow(m_temperature.Kelvin(), 2) + m_coef[4] * Math.Log(m_temperature.Kelvin()));
                        Pressure sonntagIceSPV = new Pressure(svp, Pressure.Unit.Pa);
                        if (withUncertainty == true)
                        {
                            switch (m_uType[(int)m_type])
                            {
                                case UncertaintyToApply.SaturationVaporPressureLow:
                                    sonntagIceSPV = sonntagIceSPV - CalculateSonntagIceUncertainty(sonntagIceSPV);
                                    break;

                                case UncertaintyToApply.SaturationVaporPressureHigh:
                                    sonntagIceSPV = sonntagIceSPV + CalculateSonntagIceUncertainty(sonntagIceSPV);
                                    break;
                            }
                        }
                        return sonntagIceSPV;

                    default:
                        throw new ArgumentException("Invalid Phase.");
                }
            }
        }

        /// <summary>
        /// Coefficients depend only on the temperature scale; any scale other than the two checked
        /// throws.
        /// </summary>
        private void SetSonntagWaterSVPCoefficients()
        {
            lock (m_lock)
            {
                if (Temperature.IsIPTS68())
                {
                    m_coef[0] = -6094.4642;
                    m_coef[1] = 21.1249952;
                    m_coef[2] = -2.7245552E-02;
                    m_coef[3] = 1.6853396E-05;
                    m_coef[4] = 2.4575506;
                }
                else if (Temperature.IsITS90())
                {
                    m_coef[0] = -6096.9385;
                    m_coef[1] = 21.2409642;
                    m_coef[2] = -2.711193E-02;
                    m_coef[3] = 1.673952E-05;
                    m_coef[4] = 2.433502;
                }
                else
                {
                    throw new ArgumentException("Invalid Temperature Scale for Sonntag's Equation.");
                }
            }
        }

        /// <summary>
        /// Ice counterpart of the water set, with the same scale rule and the same exception for
        /// any other scale.
        /// </summary>
        private void SetSonntagIceSVPCoefficients()
        {
            lock (m_lock)
            {
                if (Temperature.IsIPTS68())
                {
                    m_coef[0] = -5996.8112;
                    m_coef[1] = 27.507897;
                    m_coef[2] = 8.8954256E-03;
                    m_coef[3] = -1.1900472E-05;
                    m_coef[4] = -1.2123843E-01;
                }
                else if (Temperature.IsITS90())
                {
                    m_coef[0] = -6024.5282;
                    m_coef[1] = 29.32707;
                    m_coef[2] = 1.0613868E-02;
                    m_coef[3] = -1.3198825E-05;
                    m_coef[4] = -4.9382577E-01;
                }
                else
                {
                    throw new ArgumentException("Invalid Temperature Scale for Sonntag's Equation.");
                }
            }
        }

        /// <summary>
        /// Converts parts per million to pascals. For example, 100 ppm of 2339 Pa is 0.2339 Pa.
        /// </summary>
        private PressureSpan CalculateSonntagWaterUncertainty(Pressure SVP)
        {
            lock (m_lock)
            {
                double ppmFactor = SonntagUncertainty.GetWaterUncertainty(m_temperature);
                PressureSpan PS = new PressureSpan(SVP.Pa() * (ppmFactor / 1000000.0), Pressure.Unit.Pa);
                return PS;
            }
        }

        /// <summary>
        /// Same ppm-to-pascal conversion as the water variant, using the ice lookup.
        /// </summary>
        private PressureSpan CalculateSonntagIceUncertainty(Pressure SVP)
        {
            lock (m_lock)
            {
                double ppmFactor = SonntagUncertainty.GetIceUncertainty(m_temperature);
                PressureSpan PS = new PressureSpan(SVP.Pa() * (ppmFactor / 1000000.0), Pressure.Unit.Pa);
                return PS;
            }
        }

        /// <summary>
        /// Wexler/Greenspan form. For water the exponent is Σ c_i·T^(i−2) for i = 0..6 plus c7·ln
        /// T; for ice it is Σ c_i·T^(i−1) for i = 0..4 plus c5·ln T. T is in kelvin and the result
        /// is in pascals.
        /// </summary>
        private Pressure CalculateWexlerGreenspanSVP(bool withUncertainty)
        {
            lock (m_lock)
            {
                double svp = 0.0;
                switch (m_phase)
                {
                    case WithRespectTo.water:
                        SetWexlerGreenspanWaterSVPCoefficients();
                        // Exponents run from −2 to 4, so c0 multiplies T⁻² and c1 multiplies T⁻¹.
                        for (int i = 0; i < 7; i++)
                        {
                            svp += m_coef[i] * Math.Pow(m_temperature.Kelvin(), i - 2);
                        }
                        svp = Math.Exp(svp + m_coef[7] * Math.Log(m_temperature.Kelvin()));
                        Pressure wexlerGreenspanWaterSPV = new Pressure(svp, Pressure.Unit.Pa);
                        if (withUncertainty == true)
                        {
                            switch (m_uType[(int)m_type])
                            {
                                case UncertaintyToApply.SaturationVaporPressureLow:
                                    wexlerGreenspanWaterSPV = wexlerGreenspanWaterSPV - CalculateWexlerGreenspanWaterUncertainty(wexlerGreenspanWaterSPV);
                                    break;

                                case UncertaintyToApply.SaturationVaporPressureHigh:
                                    wexlerGreenspanWaterSPV = wexlerGreenspanWaterSPV + CalculateWexlerGreenspanWaterUncertainty(wexlerGreenspanWaterSPV);
                                    break;
                            }
                        }
                        return wexlerGreenspanWaterSPV;

                    case WithRespectTo.ice:
                        SetWexlerGreenspanIceSVPCoefficients();
                        // Exponents run from −1 to 3, so c0 multiplies T⁻¹ and c1 is the constant
                        // term.
                        for (int i = 0; i < 5; i++)
                        {
                            svp += m_coef[i] * Math.Pow(m_temperature.Kelvin(), i - 1);
                        }
                        svp = Math.Exp(svp + m_coef[5] * Math.Log(m_temperature.Kelvin()));
                        Pressure wexlerGreenspanIceSPV = new Pressure(svp, Pressure.Unit.Pa);
                        // Applies the ice ppm lookup in the same Low/High manner as the water
                        // branch above.
                        if (withUncertainty == true)
                        {
                            switch (m_uType[(int)m_type])
                            {
                                case UncertaintyToApply.SaturationVaporPressureLow:
                                    wexlerGreenspanIceSPV = wexlerGreenspanIceSPV - CalculateWexlerGreenspanIceUncertainty(wexlerGreenspanIceSPV);
                                    break;

                                case UncertaintyToApply.SaturationVaporPressureHigh:
                                    wexlerGreenspanIceSPV = wexlerGreenspanIceSPV + CalculateWexlerGreenspanIceUncertainty(wexlerGreenspanIceSPV);
                                    break;
                            }
                        }
                        return wexlerGreenspanIceSPV;

                    default:
                        throw new ArgumentException("Invalid Phase.");
                }
            }
        }

        /// <summary>
        /// All eight slots are filled because the water formula reads c0 through c7; any other
        /// scale throws.
        /// </summary>
        private void SetWexlerGreenspanWaterSVPCoefficients()
        {
            lock (m_lock)
            {
                if (Temperature.IsIPTS68())
                {
                    m_coef[0] = -2.9912729E+03;
                    m_coef[1] = -6.0170128E+03;
                    m_coef[2] = 1.887643854E+01;
                    m_coef[3] = -2.8354721E-02;
                    m_coef[4] = 1.7838301E-05;
                    m_coef[5] = -8.4150417E-10;
                    m_coef[6] = 4.4412543E-13;
                    m_coef[7] = 2.858487;
                }
                else if (Temperature.IsITS90())
                {
                    m_coef[0] = -2.8365744E+03;
                    m_coef[1] = -6.028076559E+03;
                    m_coef[2] = 1.954263612E+01;
                    m_coef[3] = -2.737830188E-02;
                    m_coef[4] = 1.6261698E-05;
                    m_coef[5] = 7.0229056E-10;
                    m_coef[6] = -1.8680009E-13;
                    m_coef[7] = 2.7150305;
                }
                else
                {
                    throw new ArgumentException("Invalid Temperature Scale for Wexler's Equation.");
                }
            }
        }

        /// <summary>
        /// Fills only slots 0–5, which are all the ice formula reads; slots 6–7 keep whatever an
        /// earlier call left there.
        /// </summary>
        private void SetWexlerGreenspanIceSVPCoefficients()
        {
            lock (m_lock)
            {
                if (Temperature.IsIPTS68())
                {
                    m_coef[0] = -5.8653696E+03;
                    m_coef[1] = 2.2241033E+01;
                    m_coef[2] = 1.3749042E-02;
                    m_coef[3] = -3.4031775E-05;
                    m_coef[4] = 2.6967687E-08;
                    m_coef[5] = 6.918651E-01;
                }
                else if (Temperature.IsITS90())
                {
                    m_coef[0] = -5.8666426E+03;
                    m_coef[1] = 2.232870244E+01;
                    m_coef[2] = 1.39387003E-02;
                    m_coef[3] = -3.4262402E-05;
                    m_coef[4] = 2.7040955E-08;
                    m_coef[5] = 6.7063522E-01;
                }
                else
                {
                    throw new ArgumentException("Invalid Temperature Scale for Wexler's equation.");
                }
            }
        }

        /// <summary>
        /// Same ppm-to-pascal conversion as the Sonntag helpers, but using the Wexler/Greenspan
        /// tables.
        /// </summary>
        private PressureSpan CalculateWexlerGreenspanWaterUncertainty(Pressure SVP)
        {
            lock (m_lock)
            {
                double ppmFactor = WexlerGreenspanUncertainty.GetWaterUncertainty(m_temperature);
                PressureSpan PS = new PressureSpan(SVP.Pa() * (ppmFactor / 1000000.0), Pressure.Unit.Pa);
                return PS;
            }
        }

        private PressureSpan CalculateWexlerGreenspanIceUncertainty(Pressure SVP)
        {
            lock (m_lock)
            {
                double ppmFactor = WexlerGreenspanUncertainty.GetIceUncertainty(m_temperature);
                PressureSpan PS = new PressureSpan(SVP.Pa() * (ppmFactor / 1000000.0), Pressure.Unit.Pa);
                return PS;
            }
        }
    }
    #endregion
}
