/*
 * Wraps a DataItemCalibration with a type, unit, name, id, display format, tolerance and sample
 * size, so one calibration curve can be labelled and checked. SetCalibrationData turns raw
 * DataItem readings into plain doubles in this item's own unit before storing them as Y.
 * InTolerance then judges a unit-under-test reading against a reference using the tolerance.
 */
using System;
using System.Collections.Generic;
using HumidityEngineLibrary;

namespace GeneratorInterfaceLibrary
{
    public class CalibrationItem : DataItemCalibration
    {
        /// <summary>
        /// Assigns cal's Coefficients, X and Y directly rather than building new lists. Id,
        /// DisplayFormat, Tolerance and SampleSize keep their defaults.
        /// </summary>
        public CalibrationItem(String type, String unit, String name, DataItemCalibration cal)
        {
            Coefficients = cal.Coefficients;
            X = cal.X;
            Y = cal.Y;
            m_type = type;
            m_unit = unit;
            m_name = name;
        }

        /// <summary>
        /// Builds new lists from the source's values, so adding to or removing from this copy's
        /// lists leaves the source's lists unchanged. Every field is copied, including Id.
        /// </summary>
        public CalibrationItem(CalibrationItem source)
        {
            Coefficients = new List<double>(source.Coefficients);
            X = new List<double>(source.X);
            Y = new List<double>(source.Y);
            m_type = source.m_type;
            m_unit = source.m_unit;
            m_name = source.m_name;
            m_id = source.m_id;
            m_displayFormat = source.m_displayFormat;
            m_tolerance = source.m_tolerance;
            m_sampleSize = source.m_sampleSize;
        }

        private String m_type = "";
        public String Type
        {
            get { return m_type; }
        }

        private String m_unit = "";
        public String Unit
        {
            get { return m_unit; }
        }

        private String m_name = "";
        public String Name
        {
            get { return m_name; }
        }

        private String m_id = "";
        public String Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Returns this same object, so changes made through Calibration change this item.
        /// </summary>
        public DataItemCalibration Calibration
        {
            get { return this; }
        }

        /// <summary>
        /// Takes the x and y arrays and sets them into the calibration item 
        /// appropriately, converting as necessary
        /// </summary>
        /// <param name="X">The x array</param>
        /// <param name="Y_Items">The raw y array</param>
        public void SetCalibrationData(List<double> X, List<DataItem> Y_Items)
        {
            // The parameter X hides the property, so this.X is needed. If a conversion throws, X
            // and Y are left as empty lists.
            this.X = new List<double>();
            Y = new List<double>();
            List<double> temp = new List<double>();

            foreach (DataItem item in Y_Items)
            {
                // A null entry becomes 0 rather than being skipped, so Y keeps the same length and
                // order as Y_Items.
                double value = 0;
                if (item != null)
                {
                    switch (item.DataType)
                    {
                        case DataItem.Type.Temperature:
                        case DataItem.Type.TemperatureSpan:
                            // m_unit is parsed by the unit family that matches the item's type.
                            value = item.TemperatureValue().Value(Temperature.StringToUnit(m_unit));
                            break;
                        case DataItem.Type.Pressure:
                        case DataItem.Type.PressureSpan:
                            value = item.PressureValue().Value(Pressure.StringToUnit(m_unit));
                            break;
                        case DataItem.Type.Enthalpy:
                            value = item.EnthalpyValue().Value(Enthalpy.StringToUnit(m_unit));
                            break;
                        case DataItem.Type.Density:
                            value = item.DensityValue().Value(Density.StringToUnit(m_unit));
                            break;
                        case DataItem.Type.FlowRate:
                            value = item.FlowRateValue().Value(FlowRate.StringToUnit(m_unit));
                            break;
                        // Any other type falls back to DoubleValue, and m_unit is not used.
                        default:
                            value = item.DoubleValue();
                            break;
                    }
                }
                temp.Add(value);
            }

            // Stores the caller's list itself, not a copy.
            this.X = X;
            Y = temp;
        }

        /// <summary>
        /// "E9" is the standard scientific format with nine digits after the decimal point.
        /// </summary>
        private String m_displayFormat = "E9";
        public String DisplayFormat
        {
            get { return m_displayFormat; }
            set { m_displayFormat = value; }
        }

        /// <summary>
        /// With an infinite tolerance, InTolerance is true for any finite difference.
        /// </summary>
        private double m_tolerance = double.PositiveInfinity;
        /// <summary>
        /// Defines the tolerance limit for comparing UUT to BaseUnit/reference.
        /// </summary>
        public double Tolerance
        {
            get { return m_tolerance; }
            set { m_tolerance = value; }
        }

        private TimeSpan m_sampleSize = new TimeSpan(0, 5, 0); // default to 5 minutes
        public TimeSpan SampleSize
        {
            get { return m_sampleSize; }
            set { m_sampleSize = value; }
        }

        /// <summary>
        /// The comparison is strict: with reference 20.0, a UUT reading of 20.3 and tolerance 0.5,
        /// delta 0.3 passes. A delta exactly equal to the tolerance, or a NaN delta, fails.
        /// </summary>
        public bool InTolerance(double referenceValue, double UUT_Value)
        {
            double delta = Math.Abs(UUT_Value - referenceValue);
            return delta < Tolerance;
        }

    }
}
