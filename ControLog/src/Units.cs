using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using HumidityEngineLibrary;
using GeneratorInterfaceLibrary;

namespace ControLog
{
    /// <summary>
    /// Serializeable class saves unit association between storing a DataItem, and the actual unit it is stored in
    /// </summary>
    public class Units
    {
        private UnitFile m_unitFile;
        private string m_fileName;
        private double SMALLEST_VALUE = 1E-12;

        /// <summary>
        /// Constructor
        /// </summary>
        public Units()
        {
            m_unitFile = new UnitFile();
            m_fileName = "";
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName">Name of the xml file that stores the unit mapping</param>
        public Units(string fileName)
        {
            m_unitFile = new UnitFile();
            m_fileName = fileName;

            try
            {
                if (File.Exists(m_fileName))
                {
                    FileStream file = new FileStream(m_fileName, FileMode.Open, FileAccess.Read);
                    try
                    {
                        XmlSerializer x = new XmlSerializer(typeof(UnitFile));
                        m_unitFile = (UnitFile)x.Deserialize(file);
                    }
                    finally { file.Close(); }
                }
            }
            catch (Exception e) { ControLogForm.StatusLog.Add(e.Message); }

            Save();
        }
        #region Properties
        /// <summary>
        /// Temperature unit being used
        /// </summary>
        public Temperature.Unit TemperatureUnit
        {
            get
            {
                return Temperature.StringToUnit(m_unitFile.TemperatureUnit);
            }
            set
            {
                m_unitFile.TemperatureUnit = Temperature.UnitToString(value);
                Save();
            }
        }
        /// <summary>
        /// Pressure unit being used
        /// </summary>
        public Pressure.Unit PressureUnit
        {
            get
            {
                return Pressure.StringToUnit(m_unitFile.PressureUnit);
            }
            set
            {
                m_unitFile.PressureUnit = Pressure.UnitToString(value);
                Save();
            }
        }
        /// <summary>
        /// Enthalpy unit being used
        /// </summary>
        public Enthalpy.Unit EnthalpyUnit
        {
            get
            {
                return Enthalpy.StringToUnit(m_unitFile.EnthalpyUnit);
            }
            set
            {
                m_unitFile.EnthalpyUnit = Enthalpy.UnitToString(value);
                Save();
            }
        }
        /// <summary>
        /// Density unit being used
        /// </summary>
        public Density.Unit DensityUnit
        {
            get
            {
                return Density.StringToUnit(m_unitFile.DensityUnit);
            }
            set
            {
                m_unitFile.DensityUnit = Density.UnitToString(value);
                Save();
            }
        }
        /// <summary>
        /// FlowRate unit being used
        /// </summary>
        public FlowRate.Unit FlowRateUnit
        {
            get
            {
                return FlowRate.StringToUnit(m_unitFile.FlowRateUnit);
            }
            set
            {
                m_unitFile.FlowRateUnit = FlowRate.UnitToString(value);
                Save();
            }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Return the value contained by a measurement item
        /// </summary>
        /// <param name="item">DataItem to match the value from</param>
        /// <returns>The value of the measurement item</returns>
        public double GetValue(DataItem item)
        {
            double value = 0;
            if (item != null)
            {
                switch (item.DataType)
                {
                    case DataItem.Type.Temperature:
                    case DataItem.Type.TemperatureSpan:
                        value = GetValue(item.TemperatureValue());
                        break;
                    case DataItem.Type.Pressure:
                    case DataItem.Type.PressureSpan:
                        value = GetValue(item.PressureValue());
                        break;
                    case DataItem.Type.Enthalpy:
                        value = GetValue(item.EnthalpyValue());
                        break;
                    case DataItem.Type.Density:
                        value = GetValue(item.DensityValue());
                        break;
                    case DataItem.Type.FlowRate:
                        value = GetValue(item.FlowRateValue());
                        break;
                    default: // numeric
                        value = item.DoubleValue();
                        break;
                }
            }
            return value;
        }
        /// <summary>
        /// Return the value contained by a Temperature class
        /// </summary>
        /// <param name="item">Temperature class to match</param>
        /// <returns>The value of the Temperature class</returns>
        public double GetValue(Temperature item)
        {
            double value = 0;
            if (item != null) { value = item.Value(this.TemperatureUnit); }
            return Limit(value);
        }
        /// <summary>
        /// Return the value contained by a Pressure class
        /// </summary>
        /// <param name="item">Pressure class to match</param>
        /// <returns>The value of the Pressure class</returns>
        public double GetValue(Pressure item)
        {
            double value = 0;
            if (item != null) { value = item.Value(this.PressureUnit); }
            return Limit(value);
        }
        /// <summary>
        /// Return the value contained by a Enthalpy class
        /// </summary>
        /// <param name="item">Enthalpy class to match</param>
        /// <returns>The value of the Enthalpy class</returns>
        public double GetValue(Enthalpy item)
        {
            double value = 0;
            if (item != null) { value = item.Value(this.EnthalpyUnit); }
            return Limit(value);
        }
        /// <summary>
        /// Return the value contained by a Density class
        /// </summary>
        /// <param name="item">Density class to match</param>
        /// <returns>The value of the Density class</returns>
        public double GetValue(Density item)
        {
            double value = 0;
            if (item != null) { value = item.Value(this.DensityUnit); }
            return Limit(value);
        }
        /// <summary>
        /// Return the value contained by a FlowRate class
        /// </summary>
        /// <param name="item">FlowRate class to match</param>
        /// <returns>The value of the FlowRate class</returns>
        public double GetValue(FlowRate item)
        {
            double value = 0;
            if (item != null) { value = item.Value(this.FlowRateUnit); }
            return Limit(value);
        }
        /// <summary>
        /// Return the string associated with a measurement item
        /// </summary>
        /// <param name="item">DataItem to match the string to</param>
        /// <returns>The string of the item</returns>
        public string GetUnit(DataItem item)
        {
            string unit = "";
            if (item != null) { unit = GetUnit(item.UnitType); }
            return unit;
        }
        /// <summary>
        /// Return the string associated with a measurement item type
        /// </summary>
        /// <param name="type">DataItem type to match the string to</param>
        /// <returns>The string of the item</returns>
        public string GetUnit(DataItem.Type type)
        {
            string unit = "";
            switch (type)
            {
                case DataItem.Type.Temperature:
                case DataItem.Type.TemperatureSpan:
                    unit = Temperature.UnitToString(this.TemperatureUnit);
                    break;
                case DataItem.Type.Pressure:
                case DataItem.Type.PressureSpan:
                    unit = Pressure.UnitToString(this.PressureUnit);
                    break;
                case DataItem.Type.Enthalpy:
                    unit = Enthalpy.UnitToString(this.EnthalpyUnit);
                    break;
                case DataItem.Type.Density:
                    unit = Density.UnitToString(this.DensityUnit);
                    break;
                case DataItem.Type.FlowRate:
                    unit = FlowRate.UnitToString(this.FlowRateUnit);
                    break;
            }
            return unit;
        }
        /// <summary>
        /// Set the value of a measurement item in the current unit
        /// </summary>
        /// <param name="item">DataItem to match the value from</param>
        /// <param name="value">Value to set the DataItem</param>
        /// <returns>The DataItem with the updated value</returns>
        public DataItem SetDataItem(DataItem item, double value)
        {
            switch (item.DataType)
            {
                case DataItem.Type.Temperature:
                    item.SetValue(new Temperature(value, this.TemperatureUnit));
                    break;
                case DataItem.Type.TemperatureSpan:
                    item.SetValue(new TemperatureSpan(value, this.TemperatureUnit));
                    break;
                case DataItem.Type.Pressure:
                    item.SetValue(new Pressure(value, this.PressureUnit));
                    break;
                case DataItem.Type.PressureSpan:
                    item.SetValue(new PressureSpan(value, this.PressureUnit));
                    break;
                case DataItem.Type.Enthalpy:
                    item.SetValue(new Enthalpy(value, this.EnthalpyUnit));
                    break;
                case DataItem.Type.Density:
                    item.SetValue(new Density(value, this.DensityUnit));
                    break;
                case DataItem.Type.FlowRate:
                    item.SetValue(new FlowRate(value, this.FlowRateUnit));
                    break;
                default:
                    item.SetValue(value);
                    break;
            }
            return item;
        }
        /// <summary>
        /// Return the item type based on the unit name
        /// </summary>
        /// <param name="unit">Unit to test for</param>
        /// <returns>Measurement item type</returns>
        public DataItem.Type GetDataType(string unit)
        {
            DataItem.Type type = DataItem.Type.Double;
            if (unit != "")
            {
                // Temperature class
                foreach (Temperature.Unit tunit in Enum.GetValues(typeof(Temperature.Unit)))
                {
                    if (Temperature.UnitToString(tunit) == unit)
                    {
                        type = DataItem.Type.Temperature;
                        break;
                    }
                }
                if (type == DataItem.Type.Double)
                {
                    // Pressure class
                    foreach (Pressure.Unit punit in Enum.GetValues(typeof(Pressure.Unit)))
                    {
                        if (Pressure.UnitToString(punit) == unit)
                        {
                            type = DataItem.Type.Pressure;
                            break;
                        }
                    }
                    if (type == DataItem.Type.Double)
                    {
                        // Enthalpy class
                        foreach (Enthalpy.Unit eunit in Enum.GetValues(typeof(Enthalpy.Unit)))
                        {
                            if (Enthalpy.UnitToString(eunit) == unit)
                            {
                                type = DataItem.Type.Enthalpy;
                                break;
                            }
                        }
                        if (type == DataItem.Type.Double)
                        {
                            // Density class
                            foreach (Density.Unit dunit in Enum.GetValues(typeof(Density.Unit)))
                            {
                                if (Density.UnitToString(dunit) == unit)
                                {
                                    type = DataItem.Type.Density;
                                    break;
                                }
                            }
                            if (type == DataItem.Type.Double)
                            {
                                // FlowRate class
                                foreach (FlowRate.Unit funit in Enum.GetValues(typeof(FlowRate.Unit)))
                                {
                                    if (FlowRate.UnitToString(funit) == unit)
                                    {
                                        type = DataItem.Type.FlowRate;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return type;
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// closer to zero we are, limit the value
        /// </summary>
        /// <param name="value">value to check for limit with</param>
        /// <returns>zero if the value is below the limit, otherwise pass through value</returns>
        private double Limit(double value)
        {
            double newValue = (Math.Abs(value) < SMALLEST_VALUE) ? 0 : value;
            return newValue;
        }
        /// <summary>
        /// Save the unit setting to the serialization file
        /// </summary>
        private void Save()
        {
            try
            {
                if (m_fileName != "")
                {
                    FileStream file = new FileStream(m_fileName, FileMode.Create, FileAccess.Write);
                    try
                    {
                        XmlSerializer x = new XmlSerializer(typeof(UnitFile));
                        TextWriter w = new StreamWriter(file);
                        x.Serialize(w, m_unitFile);
                        w.Close();
                    }
                    finally { file.Close(); }
                }
            }
            catch (Exception e) { ControLogForm.StatusLog.ApplicationError(e); }
        }
        #endregion
    }
}
