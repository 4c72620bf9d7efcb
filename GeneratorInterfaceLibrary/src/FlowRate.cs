/*
 * Represents a flow rate stored internally in liters per minute, converting to and from liters per
 * hour, cubic feet per minute and cubic feet per hour. Set, reached from the public constructor,
 * normalizes the input through StoreFlowRate, and the getters convert back out from the stored
 * value. Arithmetic and comparison operators work on the stored liters-per-minute values. The
 * static helpers map units to and from their short text forms.
 */
using System;

namespace GeneratorInterfaceLibrary
{
    public class FlowRate
    {
        /// <summary>
        /// Holds liters per minute, and each unit passed to StoreFlowRate is converted into it.
        /// </summary>
        protected double m_value;
        /// <summary>
        /// Leaves the value at zero for derived classes that set it themselves.
        /// </summary>
        protected FlowRate() { }

        public FlowRate(double F, FlowRate.Unit unit)
        {
            // Set is virtual, so a derived override runs here before the derived constructor body.
            Set(F, unit);
        }

        public static FlowRate operator + (FlowRate left, FlowRate right)
        {
            double res = left.m_value + right.m_value;
            // The result is built from liters per minute, so the sum keeps no trace of the
            // operands' original units.
            return new FlowRate(res, FlowRate.Unit.l_m);
        }

        public static FlowRate operator - (FlowRate left, FlowRate right)
        {
            double res = left.m_value - right.m_value;
            return new FlowRate(res, FlowRate.Unit.l_m);
        }

        public static  bool operator < (FlowRate left, FlowRate right)
        {
            return (left.m_value < right.m_value);
        }

        public static  bool operator > (FlowRate left, FlowRate right)
        {
            return (left.m_value > right.m_value);
        }

        public static bool operator <= (FlowRate left, FlowRate right)
        {
          return (left.m_value <= right.m_value);
        }

        public static bool operator >= (FlowRate left, FlowRate right)
        {
            return (left.m_value >= right.m_value);
        }

        /// <summary>
        /// Liters in one cubic foot, used to move between liter and cubic-foot units.
        /// </summary>
        private const double FACTOR = 28.3168466;

        public enum Unit
        {
            l_m = 0, // liters per minute
            l_h,      // liters per hour
            cfm,      // cubic feet per minute
            cfh       // cubic feet per hour
        }

        public virtual void Set(double F, FlowRate.Unit unit)
        {
            StoreFlowRate(F,unit);
        }

        protected void StoreFlowRate(double F, FlowRate.Unit unit)
        {
            switch (unit)
            {
                // Example: 2 cfh becomes 2 * 28.3168466 / 60, about 0.944 l/m.
                case FlowRate.Unit.cfh: m_value = F * FACTOR/60.0; break;
                case FlowRate.Unit.cfm: m_value = F * FACTOR; break;

                case FlowRate.Unit.l_h: m_value = F / 60.0; break;
                case FlowRate.Unit.l_m: m_value = F;  break;
                default:
                    // An undefined integer cast into Unit lands here.
                    throw new System.ArgumentException("Invalid Flow Rate Unit.");
            
            }
        }

        // cubic feet per hour
        public double CubicFeetPerHour
        {
            get
            {
                // Hour figures are the per-minute figure times 60, derived from the stored value
                // on each read.
                return CubicFeetPerMinute * 60.0; 
            }
        }

        // cubic feet per minute
        public double CubicFeetPerMinute
        {
            get
            {
                return LitersPerMinute / FACTOR; 
            }
        }

        // Liters per hour
        public double LitersPerHour
        {
            get
            {
                return LitersPerMinute * 60.0;
            }
        }
        // Liters per min
        public double LitersPerMinute
        {
            get { return m_value; }
        }


        public double Value(FlowRate.Unit unit)
        {
            // An undefined unit gives NaN here, rather than the exception StoreFlowRate throws.
            double val = double.NaN;
            switch (unit)
            {
                case Unit.l_m: val = LitersPerMinute; break;
                case Unit.l_h: val = LitersPerHour; break;
                case Unit.cfh: val = CubicFeetPerHour; break;
                case Unit.cfm: val = CubicFeetPerMinute; break;
            }
            return val;
        }

        public static FlowRate.Unit StringToUnit(string text)
        {
            FlowRate.Unit unit;
            // Matching is exact and case-sensitive. The accepted strings are the ones UnitToString
            // produces, so the two round-trip for the four units.
            switch (text)
            {
                case "l/m":
                    unit = FlowRate.Unit.l_m;
                    break;
                case "l/h":
                    unit = FlowRate.Unit.l_h;
                    break;

                case "cfm":
                    unit = FlowRate.Unit.cfm;
                    break;
                case "cfh":
                    unit = FlowRate.Unit.cfh;
                    break;

                default:
                    throw new System.ArgumentException("Invalid Flow Rate Unit.");
            }
            return unit;
        }

        public static string UnitToString(Unit unit)
        {
            // An undefined enum value falls back to its ToString text, which is its number.
            string text = unit.ToString();
            switch (unit)
            {
                case Unit.l_m:
                    text = "l/m";
                    break;
                case Unit.l_h:
                    text = "l/h";
                    break;
                case Unit.cfh:
                    text = "cfh";
                    break;
                case Unit.cfm:
                    text = "cfm";
                    break;
            }
            return text;
        }
    }
}
