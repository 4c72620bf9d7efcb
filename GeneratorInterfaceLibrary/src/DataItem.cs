/*
 * Holds one named quantity of a fixed kind: a HumidityEngineLibrary object for the unit kinds, or
 * a boxed double for the Double kind, together with a validity flag. Each constructor fixes the
 * kind before calling the matching SetValue, and every setter checks the kind under a per-instance
 * lock and throws ArgumentException on a mismatch. The typed getters cast the stored object back,
 * or return a NaN placeholder when the item is invalid. The static GetValue picks a getter by kind
 * and converts the result to a unit given as text. Values can also be copied between items whose
 * names match, and calibration is passed through to an attached DataItemDictionary.
 */
using System;
using System.Collections.Generic;
using HumidityEngineLibrary;

namespace GeneratorInterfaceLibrary
{
	/// <summary>
	/// A named value of one fixed kind. The kind decides which SetValue overload and which typed
	/// getter may be used.
	/// </summary>
	public class DataItem
	{
        /// <summary>
        /// Members are numbered from 0 in declaration order, so an uninitialised kind field reads
        /// as Temperature; StringToDataType, SetValue(double, string) and GetValue each switch over
        /// every member.
        /// </summary>
        public enum Type
        {
            Temperature = 0,
            TemperatureSpan,
            Pressure,
            PressureSpan,
            Enthalpy,
            Density,
            FlowRate,
            /// <summary>
            /// Doubles carry no unit, so the unit-taking constructor and GetValue skip the unit for
            /// this kind.
            /// </summary>
            Double // Sometimes we need to pass a raw double value, like resistance
        }

        private string m_name;
        private DataItem.Type m_unitType;
        /// <summary>
        /// Holds a HumidityEngineLibrary quantity for the unit kinds or a boxed double for the
        /// Double kind; it stays null until the first successful set.
        /// </summary>
        private object m_value;
        /// <summary>
        /// Set by every successful SetValue and cleared by SetInvalid or by hiding the item; it is
        /// read through Valid, which also checks m_value.
        /// </summary>
        private bool m_valid;
        private bool m_visible = true;
        private DataItemDictionary m_dictionary;
        /// <summary>
        /// Only its Name is used, by SetValue(DataItem), as a second name that a source item may
        /// carry.
        /// </summary>
        private DataItem m_correspondingValue;
        /// <summary>
        /// Protected so that derived classes overriding the virtual setters and getters can take
        /// the same lock around m_value and m_valid.
        /// </summary>
        protected object m_lock;

        /// <summary>
        /// Starts with no value, so Valid is false until a SetValue call.
        /// </summary>
        public DataItem(string name, DataItem.Type type)
        {
            // The lock object is created first in every constructor because the SetValue calls
            // below lock on it and would fail on a null lock object.
            m_lock = new object();

            // SetValue takes this lock again on the same thread, which works because C# lock is
            // re-entrant.
            lock (m_lock)
            {
                m_name = name;
                m_unitType = type;
                m_valid = false;
            }
        }

        public DataItem(string name, DataItem.Type type, double value, string unit)
        {
            m_lock = new object();

            lock (m_lock)
            {
                m_name = name;
                m_unitType = type;

                if (m_unitType == DataItem.Type.Double)
                {
                    // We cannot do the set with the unit
                    SetValue(value);
                }
                else
                {
                    // The unit text is parsed inside SetValue, so an unknown unit makes the
                    // constructor throw and no item is built.
                    SetValue(value, unit);
                }
            }
        }


        public DataItem(string name, HumidityEngineLibrary.Temperature value)
        {
            m_lock = new object();

            lock (m_lock)
            {
                m_name = name;
                m_unitType = DataItem.Type.Temperature;
                SetValue(value);
            }
        }

        public DataItem(string name, HumidityEngineLibrary.Pressure value)
        {
            m_lock = new object();

            lock (m_lock)
            {
                m_name = name;
                // The kind must be set before SetValue: if this line came after it, m_unitType
                // would still hold its default 0, which is Temperature, and the Pressure setter's
                // check would throw.
                m_unitType = DataItem.Type.Pressure;
                SetValue(value);
            }
        }

        public DataItem(string name, HumidityEngineLibrary.Enthalpy value)
        {
            m_lock = new object();

            lock (m_lock)
            {
                m_name = name;
                m_unitType = DataItem.Type.Enthalpy;
                SetValue(value);
            }
        }

        public DataItem(string name, HumidityEngineLibrary.Density value)
        {
            m_lock = new object();

            lock (m_lock)
            {
                m_name = name;
                m_unitType = DataItem.Type.Density;
                SetValue(value);
            }
        }

        public DataItem(string name, FlowRate value)
        {
            m_lock = new object();

            lock (m_lock)
            {
                m_name = name;
                m_unitType = DataItem.Type.FlowRate;
                SetValue(value);
            }
        }

        /// <summary>
        /// Only this constructor and the unit-taking one with the Double kind can build a
        /// plain-number item.
        /// </summary>
        public DataItem(string name, double value)
        {
            m_lock = new object();

            lock (m_lock)
            {
                m_name = name;
                m_unitType = DataItem.Type.Double;
                SetValue(value);
            }
        }

		public string Name
		{
			get { return m_name; }
		}
        public DataItem.Type DataType
        {
            get { return m_unitType; }
        }
        /// <summary>
        /// Returns the same field as DataType, so the two properties always agree.
        /// </summary>
        public DataItem.Type UnitType
		{
			get { return m_unitType; }
		}
		public bool Valid
		{
			// A stored null value also counts as invalid, even if the flag is set.
			get { return (m_valid & (m_value != null)); }
		}

		/// <summary>
		/// Only the flag is cleared and m_value is kept, yet the typed getters then return NaN
		/// placeholders, because they test Valid first.
		/// </summary>
		public void SetInvalid()
		{
            lock (m_lock)
            {
                m_valid = false;
            }
		}

        public bool Visible
        {
            set 
            {
                lock (m_lock)
                {
                    m_visible = value; 
                    
                    // Hiding an item always clears its validity, but showing it again does not
                    // restore it.
                    if (!m_visible)
                    {
                        SetInvalid();
                    }
                }
            }
            // Read without the lock, unlike the setter.
            get { return m_visible; }
        }

        /// <summary>
        /// Neither this property nor Dictionary takes the lock, unlike the value fields.
        /// </summary>
        public DataItem CorrespondingValue
        {
            get { return m_correspondingValue; }
            set { m_correspondingValue = value; }
        }
        public DataItemDictionary Dictionary
        {
            set { m_dictionary = value; }
            get { return m_dictionary; }
        }

        /// <summary>
        /// The calibration lives in the dictionary, which may be shared with other items, so
        /// setting it here affects all of them. Without a dictionary both accessors throw.
        /// </summary>
        public DataItemCalibration Calibration
        {
            set { 
                if (m_dictionary == null)
                {
                    throw new System.ArgumentException(m_name + "Data Item does not have a valid dictionary defined to set a calibration data item");
                }
                m_dictionary.Calibration = value;
            }
            get
            {
                if (m_dictionary == null)
                {
                    throw new System.ArgumentException(m_name + "Data Item does not have a valid dictionary defined to return a calibration data item");
                }
                return m_dictionary.Calibration;
            }
        }

        /// <summary>
        /// Copies from an item of the same kind whose name matches this one or this item's
        /// CorrespondingValue. The dictionary reference is shared, not copied, and this path takes
        /// no lock.
        /// </summary>
        public void SetValue(DataItem item)
        {
            bool valid = false;
            // The kind is checked first, so a same-named item of another kind is rejected. For
            // example, an item named Supply whose CorrespondingValue is named Return accepts a
            // source of the same kind named Supply or Return. A null item fails at the first
            // property read.
            if (DataType == item.DataType)
            {
                if (Name == item.Name)
                {
                    valid = true;
                }
                else if (CorrespondingValue != null)
                {
                    valid = CorrespondingValue.Name == item.Name;
                }
            }
            if(!valid)
            {
                throw new System.ArgumentException("Invalid Set using Incompatible Data Items");
            }
            // Only the reference held in m_value is copied. Visibility and CorrespondingValue are
            // left unchanged.
            m_value = item.m_value;
            // The flag is copied as it is, so an invalid source also makes this item invalid.
            m_valid = item.m_valid;
            m_dictionary = item.m_dictionary;
        }

        /// <summary>
        /// "Resistance" is accepted as another name for the Double kind; any other text throws.
        /// </summary>
        public static DataItem.Type StringToDataType(string text)
        {
            DataItem.Type type;
            // C# string switch compares ordinally and is case-sensitive, so "pressure" throws. A
            // null text falls to default and throws as well.
            switch (text)
            {
                case "Temperature":
                    type = DataItem.Type.Temperature;
                    break;
                case "TemperatureSpan":
                    type = DataItem.Type.TemperatureSpan;
                    break;
                case "Pressure":
                    type = DataItem.Type.Pressure;
                    break;
                case "PressureSpan":
                    type = DataItem.Type.PressureSpan;
                    break;
                case "Enthalpy":
                    type = DataItem.Type.Enthalpy;
                    break;
                case "Density":
                    type = DataItem.Type.Density;
                    break;
                case "FlowRate":
                    type = DataItem.Type.FlowRate;
                    break;
                case "Double":
                case "Resistance":
                    type = DataItem.Type.Double;
                    break;
                default:
                    throw new System.ArgumentException("Invalid DataItem Type.");
            }
            return type;
        }


        /// <summary>
        /// The unit text is parsed by each kind's StringToUnit, so an unknown unit throws before
        /// the stored value changes.
        /// </summary>
        public virtual void SetValue(double value, string unit)
        {
            lock (m_lock)
            {
                switch (m_unitType)
                {
                    case DataItem.Type.Temperature:
                        m_value = new HumidityEngineLibrary.Temperature(value, HumidityEngineLibrary.Temperature.StringToUnit(unit));
                        m_valid = true;
                        break;
                    // m_valid is set only after the constructor and the unit parse succeed, so an
                    // exception leaves the previous value and flag in place.
                    case DataItem.Type.TemperatureSpan:
                        // Spans reuse the Temperature and Pressure unit parsers.
                        m_value = new HumidityEngineLibrary.TemperatureSpan(value, HumidityEngineLibrary.Temperature.StringToUnit(unit));
                        m_valid = true;
                        break;
                    case DataItem.Type.Pressure:
                        m_value = new HumidityEngineLibrary.Pressure(value, HumidityEngineLibrary.Pressure.StringToUnit(unit));
                        m_valid = true;
                        break;
                    case DataItem.Type.PressureSpan:
                        m_value = new HumidityEngineLibrary.PressureSpan(value, HumidityEngineLibrary.Pressure.StringToUnit(unit));
                        m_valid = true;
                        break;
                    case DataItem.Type.Enthalpy:
                        m_value = new HumidityEngineLibrary.Enthalpy(value, HumidityEngineLibrary.Enthalpy.StringToUnit(unit));
                        m_valid = true;
                        break;
                    case DataItem.Type.Density:
                        m_value = new HumidityEngineLibrary.Density(value, HumidityEngineLibrary.Density.StringToUnit(unit));
                        m_valid = true;
                        break;
                    case DataItem.Type.FlowRate:
                        m_value = new FlowRate(value, FlowRate.StringToUnit(unit));
                        m_valid = true;
                        break;

                    // As in the unit-taking constructor, the unit text is ignored here and never
                    // parsed, so any text is accepted.
                    case DataItem.Type.Double:
                        m_value = value;
                        m_valid = true;
                        break;
                    // Reachable only when m_unitType holds a number outside the declared members,
                    // such as a value cast from an int.
                    default:
                        throw new System.ArgumentException("Invalid Set of " + m_unitType.ToString() + " Data Item");
                }
            }
        }

        /// <summary>
        /// Takes no lock of its own and relies on the locks inside the typed getters. A null item
        /// fails at the kind read.
        /// </summary>
        public static double GetValue(DataItem item, string unit)
        {
            // NaN is overwritten in every branch that does not throw. For an invalid item, the
            // placeholder's NaN is converted, but the unit text is still parsed, so an unknown
            // unit throws even then.
            double rslt = double.NaN;

            switch (item.m_unitType)
            {
                case DataItem.Type.Temperature:
                case DataItem.Type.TemperatureSpan:
                    rslt = item.TemperatureValue().Value(HumidityEngineLibrary.Temperature.StringToUnit(unit));
                    break;
                case DataItem.Type.Pressure:
                case DataItem.Type.PressureSpan:
                    rslt = item.PressureValue().Value(HumidityEngineLibrary.Pressure.StringToUnit(unit));
                    break;
                case DataItem.Type.Enthalpy:
                    rslt = item.EnthalpyValue().Value(HumidityEngineLibrary.Enthalpy.StringToUnit(unit));
                    break;
                case DataItem.Type.Density:
                    rslt = item.DensityValue().Value(HumidityEngineLibrary.Density.StringToUnit(unit));
                    break;
                case DataItem.Type.FlowRate:
                    rslt = item.FlowRateValue().Value(FlowRate.StringToUnit(unit));
                    break;
                case DataItem.Type.Double:
                    rslt = item.DoubleValue();
                    break;
                default:
                    throw new System.ArgumentException("Invalid get value of " + item.m_unitType.ToString() + " Data Item");
            }
            return rslt;
        }

        /// <summary>
        /// The Temperature and Pressure overloads also accept the matching span kind.
        /// </summary>
        public virtual void SetValue(HumidityEngineLibrary.Temperature value)
		{
            lock (m_lock)
            {
                // A TemperatureSpan item also accepts a Temperature object through this overload,
                // so its stored object may be a Temperature rather than a TemperatureSpan.
                if ((m_unitType != DataItem.Type.Temperature) && (m_unitType != DataItem.Type.TemperatureSpan))
                {
                    throw new System.ArgumentException("Invalid Set of Non Temperature Data Item");
                }
                // The object reference is stored as given, without a copy.
                m_value = value;
                m_valid = true;
            }
		}
        public virtual void SetValue(HumidityEngineLibrary.Pressure value)
        {
            lock (m_lock)
            {
                if ((m_unitType != DataItem.Type.Pressure) && (m_unitType != DataItem.Type.PressureSpan))
                {
                    throw new System.ArgumentException("Invalid Set of Non Pressure Data Item");
                }
                m_value = value;
                m_valid = true;
            }
        }
        public virtual void SetValue(HumidityEngineLibrary.Enthalpy value)
        {
            lock (m_lock)
            {
                if (m_unitType != DataItem.Type.Enthalpy)
                {
                    throw new System.ArgumentException("Invalid Set of Non Enthalpy Data Item");
                }
                m_value = value;
                m_valid = true;
            }
        }
        public virtual void SetValue(HumidityEngineLibrary.Density value)
        {
            lock (m_lock)
            {
                if (m_unitType != DataItem.Type.Density)
                {
                    throw new System.ArgumentException("Invalid Set of Non Density Data Item");
                }
                m_value = value;
                m_valid = true;
            }
        }
        public virtual void SetValue(FlowRate value)
        {
            lock (m_lock)
            {
                if (m_unitType != DataItem.Type.FlowRate)
                {
                    throw new System.ArgumentException("Invalid Set of Non Flow Rate Data Item");
                }
                m_value = value;
                m_valid = true;
            }
        }
        /// <summary>
        /// An integer argument such as 5 converts implicitly to double and resolves to this
        /// overload, so it throws for every kind except Double.
        /// </summary>
        public virtual void SetValue(double value)
        {
            lock (m_lock)
            {
                if (m_unitType != DataItem.Type.Double)
                {
                    throw new System.ArgumentException("Invalid Set of Non Double Data Item");
                }
                m_value = value;
                m_valid = true;
            }
        }

        /// <summary>
        /// An invalid item gives NaN in a fixed unit instead of throwing. A valid item whose stored
        /// object is of another type makes the cast throw.
        /// </summary>
        public virtual HumidityEngineLibrary.Temperature TemperatureValue()
		{
            lock (m_lock)
            {
                // Valid reads m_value and m_valid while this lock is held, so the check and the
                // cast see the same value.
                if (this.Valid)
                {
                    return (HumidityEngineLibrary.Temperature)m_value;
                }
                else
                {
                    return new HumidityEngineLibrary.Temperature(double.NaN, HumidityEngineLibrary.Temperature.Unit.C);
                }
            }
		}
        public virtual HumidityEngineLibrary.Pressure PressureValue()
        {
            lock (m_lock)
            {
                if (this.Valid)
                {
                    return (HumidityEngineLibrary.Pressure)m_value;
                }
                else
                {
                    return new HumidityEngineLibrary.Pressure(double.NaN, HumidityEngineLibrary.Pressure.Unit.kPa);
                }
            }
        }
        public virtual HumidityEngineLibrary.Enthalpy EnthalpyValue()
        {
            lock (m_lock)
            {
                if (this.Valid)
                {
                    return (HumidityEngineLibrary.Enthalpy)m_value;
                }
                else
                {
                    return new HumidityEngineLibrary.Enthalpy(double.NaN, HumidityEngineLibrary.Enthalpy.Unit.J_g);
                }
            }
        }
        public virtual HumidityEngineLibrary.Density DensityValue()
        {
            lock (m_lock)
            {
                if (this.Valid)
                {
                    return (HumidityEngineLibrary.Density)m_value;
                }
                else
                {
                    return new HumidityEngineLibrary.Density(double.NaN, HumidityEngineLibrary.Density.Unit.g_l);
                }
            }
        }

        public virtual FlowRate FlowRateValue()
        {
            lock (m_lock)
            {
                if (this.Valid)
                {
                    return (FlowRate)m_value;
                }
                else
                {
                    return new FlowRate(double.NaN, FlowRate.Unit.l_m);
                }
            }
        }

        /// <summary>
        /// The unboxing cast only succeeds when the stored object is a double, which only the
        /// Double kind stores.
        /// </summary>
        public virtual double DoubleValue()
        {
            lock (m_lock)
            {
                // A stored NaN and an invalid item both return NaN, so callers must check Valid to
                // tell them apart.
                double val = double.NaN;
                if (this.Valid)
                {
                    val = (double)m_value;
                }
                return val;
            }
        }
 	}
}
