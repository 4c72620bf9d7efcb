/*
 * Stores an absolute pressure as one double in pascals and converts to and from fifteen units on
 * the way in and out. The public constructors funnel through Set, which converts with StorePresure
 * and then flags a zero or negative value through SetInvalid. The arithmetic operators work on the
 * pascal values and return new objects that record their operands with AddPart, so derived
 * pressures keep a link to what they came from. StringToUnit and UnitToString map units to display
 * labels, and every Unit survives a trip through both.
 */
using System;

namespace HumidityEngineLibrary
{
    /// <summary>
    /// A Very Simple class to manage Pressure Units.  It eliminates mixing units.
    /// </summary>
    public class Pressure : HumidityObject
    {
        /// <summary>
        /// Enumerates the acceptable Pressure Units in the HumidityEngine.
        /// </summary>
        public enum Unit { psia, atm, Pa, hPa, kPa, MPa, bar, mB, torr, in_Hg, cm_Hg, mm_Hg, in_H2O, cm_H2O, mm_H2O }
        
        /// <summary>
        /// The stored value in Pascal.
        /// </summary>
        protected double m_value;
        
        /// <summary>
        /// Empty constructor for use with inherited classes.
        /// </summary>
        protected Pressure() { }
        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="P">The pressure to copy.</param>
        public Pressure(Pressure P)
        {
            // Copies the pascal value through Set, so the copy is checked again for a non-positive
            // value.
            Set(P.m_value, Unit.Pa);
        }
        /// <summary>
        /// Creates a new Pressure object.  Must specify units at creation.
        /// </summary>
        /// <param name="P">The double value to set as pressure.</param>
        /// <param name="unit">Pressure.Unit Pressure units</param>
        public Pressure(double P, Unit unit)
        {
            Set(P, unit);
        }

        /// <summary>
        /// Defines the addition of Pressures operator.
        /// </summary>
        /// <param name="left">Pressure left</param>
        /// <param name="right">Pressure right</param>
        /// <returns>Pressure</returns>
        public static Pressure operator +(Pressure left, Pressure right)
        {
            //sum of pressures is a pressures:
            Pressure ret;
            // Adds pascal values; e.g. 101325 Pa + 2000 Pa gives a 103325 Pa Pressure with both
            // operands as parts.
            double value = left.m_value + right.m_value;
            ret = new Pressure(value, Unit.Pa);

            ret.AddPart(left);
            ret.AddPart(right);
            return ret;
        }
        /// <summary>
        /// A difference is built as a PressureSpan, not a Pressure; e.g. 2000 Pa − 101325 Pa gives
        /// −99325 Pa.
        /// </summary>
        public static PressureSpan operator -(Pressure left, Pressure right)
        {
            PressureSpan ret;
            double value = left.m_value - right.m_value;
            ret = new PressureSpan(value, Unit.Pa);

            ret.AddPart(left);
            ret.AddPart(right);
            return ret;
        }
        /// <summary>
        /// Scaling by a plain double records only the left operand as a part; 50000 Pa × 2 gives
        /// 100000 Pa.
        /// </summary>
        public static Pressure operator *(Pressure left, double right)
        {
            Pressure ret;
            double value = left.m_value * right;

            //product of pressure and const or ratio is pressure
            ret = new Pressure(value, Unit.Pa);
            ret.AddPart(left);
            return ret;
        }
        /// <summary>
        /// A ratio of two pressures is a bare double with no unit and no parts; 50000 Pa / 101325
        /// Pa ≈ 0.4935.
        /// </summary>
        public static double operator /(Pressure left, Pressure right)
        {
            //Ratios of Pressures:
            double value = left.m_value / right.m_value;
            return value;
        }
        /// <summary>
        /// The quotient goes through the checking constructor, so a negative divisor yields a value
        /// that Set marks invalid.
        /// </summary>
        public static Pressure operator /(Pressure left, double right)
        {
            Pressure ret;

            double value = left.m_value / right;
            ret = new Pressure(value, Unit.Pa);

            ret.AddPart(left);
            return ret;
        }
        /// <summary>
        /// Comparisons use the stored pascal values, so operands entered in different units compare
        /// correctly; 1 atm &gt; 100 kPa because 101325 &gt; 100000.
        /// </summary>
        public static bool operator <(Pressure left, Pressure right)
        {
            return left.m_value < right.m_value;
        }
        public static bool operator >(Pressure left, Pressure right)
        {
            return left.m_value > right.m_value;
        }
        public static bool operator <=(Pressure left, Pressure right)
        {
            return left.m_value <= right.m_value;
        }
        public static bool operator >=(Pressure left, Pressure right)
        {
            return left.m_value >= right.m_value;
        }
        /// <summary>
        /// Assigns a value and unit specifying the units to the pressure object.
        /// </summary>
        /// <param name="P">The double value to set as pressure.</param>
        /// <param name="unit">Pressure.Unit Pressure units</param>
        public virtual void Set(double P, Unit unit)
        {
            // The value is stored before the check, so a non-positive pressure is kept and only
            // marked through SetInvalid.
            StorePresure(P, unit);
            if (m_value <= 0)
            {
                SetInvalid("Zero or Negative Absolute Pressure value.");
            }
        }
        /// <summary>
        /// Converts to pascals by multiplying by the unit's pascals-per-unit factor; the mercury
        /// factor 133.32236842105263 equals 101325/760, so 760 torr store 101325 Pa.
        /// </summary>
        protected void StorePresure(double P, Unit unit)
        {
            switch (unit)
            {
                case Unit.psia:
                    m_value = P * 6894.757293168361;
                    break;
                case Unit.atm:
                    m_value = P * 101325d;
                    break;
                case Unit.bar:
                    m_value = P * 100e3;
                    break;
                case Unit.mB:
                    m_value = P * 100d;
                    break;
                case Unit.in_Hg:
                    // An inch is 25.4 mm, so 29.92 in Hg becomes 29.92 × 133.3224 × 25.4 ≈ 101321
                    // Pa.
                    m_value = P * 133.32236842105263 * 25.4;
                    break;
                // torr and mm_Hg share one factor, so they are stored identically.
                case Unit.torr:
                case Unit.mm_Hg:
                    m_value = P * 133.32236842105263;
                    break;
                case Unit.cm_Hg:
                    m_value = P * 133.32236842105263 * 10;
                    break;
                // The water-column units use 9.80665 Pa per millimetre, so 10 in H2O becomes 10 ×
                // 9.80665 × 25.4 ≈ 2491 Pa.
                case Unit.in_H2O:
                    m_value = P * 9.80665 * 25.4;
                    break;
                case Unit.mm_H2O:
                    m_value = P * 9.80665;
                    break;
                case Unit.cm_H2O:
                    m_value = P * 9.80665 * 10;
                    break;
                case Unit.MPa:
                    m_value = P * 1.0e6;
                    break;
                case Unit.kPa:
                    m_value = P * 1.0e3;
                    break;
                case Unit.hPa:
                    m_value = P * 1.0e2;
                    break;
                case Unit.Pa:
                    m_value = P;
                    break;
                // Reachable only with a value cast to Unit that is outside the enum's members.
                default:
                    throw new ArgumentException("Invalid Pressure Unit.");
            }
        }
        /// <summary>
        /// Returns the Value of the Pressure Object in the specified unit.
        /// </summary>
        /// <param name="unit">Pressure.Unit Pressure units</param>
        /// <returns>double</returns>
        public double Value(Unit unit)
        {
            // Dispatches to the per-unit accessor, each of which divides by the same factor
            // StorePresure multiplied by, so Value(u) after Set(x, u) returns x up to rounding.
            double value = double.NaN;
            switch (unit)
            {
                case Unit.psia:
                    value = Psi();
                    break;
                case Unit.atm:
                    value = atm();
                    break;
                case Unit.bar:
                    value = bar();
                    break;
                case Unit.mB:
                    value = mb();
                    break;
                case Unit.torr:
                    value = torr();
                    break;
                case Unit.in_Hg:
                    value = in_Hg();
                    break;
                case Unit.mm_Hg:
                    value = mm_Hg();
                    break;
                case Unit.cm_Hg:
                    value = cm_Hg();
                    break;
                case Unit.in_H2O:
                    value = in_H2O();
                    break;
                case Unit.mm_H2O:
                    value = mm_H2O();
                    break;
                case Unit.cm_H2O:
                    value = cm_H2O();
                    break;
                case Unit.MPa:
                    value = MPa();
                    break;
                case Unit.kPa:
                    value = KPa();
                    break;
                case Unit.hPa:
                    value = HPa();
                    break;
                case Unit.Pa:
                    value = Pa();
                    break;
                default:
                    throw new ArgumentException("Invalid Pressure Unit.");
            }
            return value;
        }
        /// <summary>
        /// Every accessor derives from Pa(), directly or through mm_Hg() and mm_H2O(), so all
        /// readings trace back to the one stored value; e.g. 101325 Pa reads as about 14.696 psi.
        /// </summary>
        public double Psi() { return (Pa() / 6894.757293168361); }
        public double atm() { return (Pa() / 101325.0); }
        public double bar() { return (Pa() / 100e3); }
        public double mb() { return (Pa() / 100); }
        public double torr() { return mm_Hg(); }
        /// <summary>
        /// Inches of mercury divide the millimetre reading by 25.4, mirroring the multiplication in
        /// StorePresure.
        /// </summary>
        public double in_Hg() { return mm_Hg() / 25.4; }
        public double mm_Hg() { return Pa() / 133.32236842105263; }
        public double cm_Hg() { return (mm_Hg() / 10.0); }
        public double in_H2O() { return (mm_H2O() / 25.4); }
        public double mm_H2O() { return (Pa() / 9.80665); }
        public double cm_H2O() { return (mm_H2O() / 10.0); }
        public double MPa() { return (Pa() / 1.0e6); }
        public double KPa() { return (Pa() / 1.0e3); }
        public double HPa() { return (Pa() / 1.0e2); }
        public double Pa() { return m_value; }

        /// <summary>
        /// Matching is exact and case-sensitive; both "psia" and "psi" map to psia, and other text
        /// such as "mbar" or lowercase "torr" throws ArgumentException.
        /// </summary>
        public static Unit StringToUnit(string text)
        {
            Unit u;
            switch (text)
            {
                case "psia":
                case "psi":
                    u = Unit.psia;
                    break;
                case "atm":
                    u = Unit.atm;
                    break;
                case "bar":
                    u = Unit.bar;
                    break;
                case "millibar":
                    u = Unit.mB;
                    break;
                case "Torr":
                    u = Unit.torr;
                    break;
                case "in Hg":
                    u = Unit.in_Hg;
                    break;
                case "mm Hg":
                    u = Unit.mm_Hg;
                    break;
                case "cm Hg":
                    u = Unit.cm_Hg;
                    break;
                case "in H2O":
                    u = Unit.in_H2O;
                    break;
                case "mm H2O":
                    u = Unit.mm_H2O;
                    break;
                case "cm H2O":
                    u = Unit.cm_H2O;
                    break;
                case "MPa":
                    u = Unit.MPa;
                    break;
                case "kPa":
                    u = Unit.kPa;
                    break;
                case "hPa":
                    u = Unit.hPa;
                    break;
                case "Pa":
                    u = Unit.Pa;
                    break;
                default:
                    throw new ArgumentException("Invalid Pressure Unit.");
            }
            return u;
        }
        public static string UnitToString(Unit unit)
        {
            // Units without a case here fall back to their enum name (psia, atm, bar, MPa, kPa,
            // hPa, Pa), each of which StringToUnit accepts, so every Unit round-trips.
            string text = unit.ToString();
            switch (unit)
            {
                case Unit.mB:
                    text = "millibar";
                    break;
                case Unit.torr:
                    text = "Torr";
                    break;
                case Unit.in_Hg:
                    text = "in Hg";
                    break;
                case Unit.mm_Hg:
                    text = "mm Hg";
                    break;
                case Unit.cm_Hg:
                    text = "cm Hg";
                    break;
                case Unit.in_H2O:
                    text = "in H2O";
                    break;
                case Unit.mm_H2O:
                    text = "mm H2O";
                    break;
                case Unit.cm_H2O:
                    text = "cm H2O";
                    break;
            }
            return text;
        }
    }
}
