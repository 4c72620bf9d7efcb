using System;

namespace HumidityEngineLibrary
{
    /// <summary>
    /// Stores density internally in g/m^3, whatever unit it was given in, and converts on read.
    /// </summary>
    public class Density : HumidityObject
    {
        public enum Unit
        {
            g_l,
            g_m3,
            lb_ft3
        }

        protected double m_value;
        protected Density()
        {
        }
        /// <summary>
        /// Creates an instance of the Density class. 
        /// </summary>
        /// <param name="D">The Density value.</param>
        /// <param name="unit">Density.Unit of the passed value.</param>
        public Density(double D, Unit unit)
        {
            Set(D, unit);
        }
        /// <summary>
        /// A negative result is still stored, and the object is then marked invalid instead of
        /// throwing.
        /// </summary>
        public virtual void Set(double D, Unit unit)
        {
            StoreDensity(D, unit);
            // The sign is checked after conversion; every factor is positive, so a negative input
            // always stays negative.
            if (m_value < 0d)
            {
                SetInvalid("Negative Density value.");
            }
        }

        protected void StoreDensity(double D, Unit unit)
        {
            switch (unit)
            {
                case Unit.g_l:
                    m_value = D * 1.0e+3;    // Convert to g/m^3.
                    break;
                case Unit.g_m3:
                    m_value = D;
                    break;
                case Unit.lb_ft3:
                    // One lb/ft^3 is 16018.463... g/m^3, so 1 lb/ft^3 is stored as 16018.46;
                    // PoundsPerCubicFeet divides by the same constant so values round-trip.
                    m_value = D * 16018.463373960138;    // Convert to g/m^3.
                    break;
                default:
                    // Only enum values outside the declared set get here, such as a cast integer.
                    throw new ArgumentException("Invalid Density Unit.");
            }
        }
        /// <summary>
        /// Gets the Density value in g/l.
        /// </summary>
        /// <returns>Density value in g/l.</returns>
        public double GramsPerLiter()
        {
            // Divides g/m^3 by 1000 to get g/l, undoing the factor used by StoreDensity; 1500
            // g/m^3 gives 1.5 g/l.
            return GramsPerCubicMeter() / 1000d;
        }
        /// <summary>
        /// Gets the Density value in g/m^3.
        /// </summary>
        /// <returns>Density value in g/m^3.</returns>
        public double GramsPerCubicMeter()
        {
            return m_value;
        }
        /// <summary>
        /// Gets the Density value in lb/ft^3.
        /// </summary>
        /// <returns>Density value in lb/ft^3.</returns>
        public double PoundsPerCubicFeet()
        {
            return GramsPerCubicMeter() / 16018.463373960138;    // g/m^3 to lb/ft^3
        }
        /// <summary>
        /// Retrieves the Density value in the specified unit.
        /// </summary>
        /// <param name="unit">The requested Unit for the Density.</param>
        /// <returns>The Density value.</returns>
        public double Value(Unit unit)
        {
            double D = Double.NaN;
            switch (unit)
            {
                case Unit.g_l:
                    D = GramsPerLiter();
                    break;
                case Unit.lb_ft3:
                    D = PoundsPerCubicFeet();
                    break;
                case Unit.g_m3:
                // Any unknown unit falls through to g/m^3 and does not throw, unlike StoreDensity.
                default:
                    D = GramsPerCubicMeter();
                    break;
            }
            return D;
        }

        /// <summary>
        /// Returns the Density Unit corresponding to the text passed.
        /// </summary>
        /// <param name="text">The string text for the desired Density Unit.</param>
        /// <returns>Density.Unit with the coresponding text.</returns>
        public static Unit StringToUnit(string text)
        {
            Unit unit;
            // Matching is exact and case-sensitive, and null or any other text throws.
            switch (text)
            {
                case "g/l":
                    unit = Unit.g_l;
                    break;
                case "g/m^3":
                    unit = Unit.g_m3;
                    break;
                case "lb/ft^3":
                    unit = Unit.lb_ft3;
                    break;
                default:
                    throw new ArgumentException("Invalid Density Unit.");
            }
            return unit;
        }

        /// <summary>
        /// Returns the text corresponding to the Density Unit passed.
        /// </summary>
        /// <param name="unit">The Density Unit.</param>
        /// <returns>String with the coresponding text.</returns>
        public static string UnitToString(Unit unit)
        {
            // Undeclared enum values return the text from the enum's ToString and do not throw.
            string text = unit.ToString();
            switch (unit)
            {
                case Unit.g_l:
                    text = "g/l";
                    break;
                case Unit.g_m3:
                    text = "g/m^3";
                    break;
                case Unit.lb_ft3:
                    text = "lb/ft^3";
                    break;
                default:
                    break;
            }
            return text;
        }
    }
}
