/*
 * Keeps a humidity generator's limits, equation choices and serial settings in one ConfigFile
 * object that is loaded from and saved to an XML file. The constructor reads the file if it
 * exists, passes the equation settings to SaturationVaporPressure and WetBulbTemperature, copies
 * the serial settings onto a SerialPort, then writes the file back. Each property setter changes
 * the in-memory ConfigFile first and then calls Save, which rewrites the whole file. Only serial
 * access is offered: the GPIB flags are fixed, and the GPIB address members throw.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.ComponentModel.Design;

using NationalInstruments;

using System.Xml.Serialization;
using NationalInstruments.NI4882;

using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;

#pragma warning disable 1591

namespace Generator3900Library
{
    public class Generator3900Configuration : GeneratorConfigurationInterface
    {
        /// <summary>
        /// Every property reads and writes this object, so it is the only stored state apart from
        /// the port; Save serializes all of it at once.
        /// </summary>
        private ConfigFile m_configFile;
        private string m_fileName;

        /// <summary>
        /// The port is only configured here from the file's settings; nothing in this class opens
        /// it.
        /// </summary>
        private SerialPort m_port;

        public Generator3900Configuration(string fileName)
        {
            m_configFile = new ConfigFile();
            m_fileName = fileName;
            m_port = new SerialPort();

            try
            {
                // When the file is absent the defaults from new ConfigFile() stay in place, and
                // the Save call at the end of the constructor creates the file from them.
                if (File.Exists(m_fileName) == true)
                {
                    using (FileStream stream = new FileStream(m_fileName, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(ConfigFile));
                        m_configFile = (ConfigFile)ser.Deserialize(stream);
                    }
                }
            }

            catch (Exception e)
            {
                // Any open or deserialization failure comes back as a plain Exception carrying
                // only the original message, so callers cannot tell an I/O error from bad XML by
                // type.
                throw new Exception(e.Message);
            }

            // These calls run only here, so later changes made through this object's setters do
            // not pass new values to these classes.
            SaturationVaporPressure.EquationType(m_configFile.SaturationVaporPressureEquation);
            WetBulbTemperature.PsychrometerCoefficient(m_configFile.PsychrometerCoefficient, m_configFile.VaporPressureCoefficientA);
            SaturationVaporPressure.isEnhanced(m_configFile.IsEnhanced);

            // Runs after loading so the port reflects the file's values, or the defaults when
            // there is no file.
            UpdatePort();

            // Writing back at once means a missing file is created, and an existing one is
            // rewritten in the serializer's own layout.
            Save();
        }

        public int NormalTimeoutMultiplier
        {
            get { return m_configFile.NormalTimeoutMultiplier; }
            set { m_configFile.NormalTimeoutMultiplier = value; Save(); }
        }

        /// <summary>
        /// Scales the caller's interval by the stored multiplier, e.g. accessInterval 500 and
        /// multiplier 3 give a 1500 ms TimeSpan.
        /// </summary>
        public TimeSpan NormalTimeoutInterval(int accessInterval)
        {
            return new TimeSpan(0, 0, 0, 0, accessInterval * this.NormalTimeoutMultiplier);
        }

        public TimeSpan ModeSwitchTimeoutInterval
        {
            get { return new TimeSpan(0, 0, 0, 0, m_configFile.ModeSwitchTimeoutInterval_ms); }
            // The cast drops any fractional milliseconds, so 1500.7 ms is stored as 1500.
            set { m_configFile.ModeSwitchTimeoutInterval_ms = ((int)value.TotalMilliseconds); Save(); }
        }

        public Temperature MaxFrostPoint
        {
            get { return new Temperature(m_configFile.MaxFrostPoint_C, Temperature.Unit.C); }
            // Whatever unit the caller's Temperature uses, the value is stored in Celsius and read
            // back as a Celsius Temperature.
            set { m_configFile.MaxFrostPoint_C = value.Celsius(); Save(); }
        }

        public Temperature MinFrostPoint
        {
            get { return new Temperature(m_configFile.MinFrostPoint_C, Temperature.Unit.C); }
            set { m_configFile.MinFrostPoint_C = value.Celsius(); Save(); }
        }

        public Temperature MaxDewPoint
        {
            get { return new Temperature(m_configFile.MaxDewPoint_C, Temperature.Unit.C); }
            set { m_configFile.MaxDewPoint_C = value.Celsius(); Save(); }
        }

        /// <summary>
        /// This property is backed by MinCalcDewPoint_C.
        /// </summary>
        public Temperature MinDewPoint
        {
            get { return new Temperature(m_configFile.MinCalcDewPoint_C, Temperature.Unit.C); }
            set { m_configFile.MinCalcDewPoint_C = value.Celsius(); Save(); }
        }

        public double MaxRH
        {
            get { return m_configFile.MaxRH; }
            set { m_configFile.MaxRH = value; Save(); }
        }

        public double MinRH
        {
            get { return m_configFile.MinRH; }
            set { m_configFile.MinRH = value; Save(); }
        }

        public double MaxPPMv
        {
            get { return m_configFile.MaxPPMv; }
            set { m_configFile.MaxPPMv = value; Save(); }
        }

        public double MinPPMv
        {
            get { return m_configFile.MinPPMv; }
            set { m_configFile.MinPPMv = value; Save(); }
        }

        public double MaxPPMw
        {
            get { return m_configFile.MaxPPMw; }
            set { m_configFile.MaxPPMw = value; Save(); }
        }

        public double MinPPMw
        {
            get { return m_configFile.MinPPMw; }
            set { m_configFile.MinPPMw = value; Save(); }
        }

        public Pressure MaxSaturationPressure
        {
            get { return new Pressure(m_configFile.MaxSaturationPressure_psia, Pressure.Unit.psia); }
            // Pressures are stored in psia via Psi() and rebuilt with the psia unit on read.
            set { m_configFile.MaxSaturationPressure_psia = value.Psi(); Save(); }
        }

        public Pressure MinSaturationPressure
        {
            get { return new Pressure(m_configFile.MinSaturationPressure_psia, Pressure.Unit.psia); }
            set { m_configFile.MinSaturationPressure_psia = value.Psi(); Save(); }
        }

        public Temperature MaxSaturationTemperature
        {
            get { return new Temperature(m_configFile.MaxSaturationTemperature_C, Temperature.Unit.C); }
            set { m_configFile.MaxSaturationTemperature_C = value.Celsius(); Save(); }
        }

        public Temperature MinSaturationTemperature
        {
            get { return new Temperature(m_configFile.MinSaturationTemperature_C, Temperature.Unit.C); }
            set { m_configFile.MinSaturationTemperature_C = value.Celsius(); Save(); }
        }

        public Temperature MaxTestTemperature
        {
            get { return new Temperature(m_configFile.MaxTestTemperature_C, Temperature.Unit.C); }
            set { m_configFile.MaxTestTemperature_C = value.Celsius(); Save(); }
        }

        public Temperature MinTestTemperature
        {
            get { return new Temperature(m_configFile.MinTestTemperature_C, Temperature.Unit.C); }
            set { m_configFile.MinTestTemperature_C = value.Celsius(); Save(); }
        }

        public Pressure MaxTestPressure
        {
            get { return new Pressure(m_configFile.MaxTestPressure_psia, Pressure.Unit.psia); }
            set { m_configFile.MaxTestPressure_psia = value.Psi(); Save(); }
        }

        public Pressure MinTestPressure
        {
            get { return new Pressure(m_configFile.MinTestPressure_psia, Pressure.Unit.psia); }
            set { m_configFile.MinTestPressure_psia = value.Psi(); Save(); }
        }

        public FlowRate MaxFlowRate
        {
            get { return new FlowRate(m_configFile.MaxFlowRate_lm, FlowRate.Unit.l_m); }
            // Flow rates are stored in liters per minute.
            set { m_configFile.MaxFlowRate_lm = value.LitersPerMinute; Save(); }
        }

        public FlowRate MinFlowRate
        {
            get { return new FlowRate(m_configFile.MinFlowRate_lm, FlowRate.Unit.l_m); }
            set { m_configFile.MinFlowRate_lm = value.LitersPerMinute; Save(); }
        }

        public System.IO.Ports.SerialPort CommPort
        {
            get { return m_port; }
            // Replaces the port object and copies its line settings into the file; the timeouts
            // are neither copied nor reset from AccessInterval, so the new port keeps the ones it
            // already has.
            set
            {
                m_port = value;
                m_configFile.PortName = m_port.PortName;
                m_configFile.BaudRate = m_port.BaudRate;
                m_configFile.DataBits = m_port.DataBits;
                m_configFile.Parity = m_port.Parity;
                m_configFile.StopBits = m_port.StopBits;
                m_configFile.Handshake = m_port.Handshake;
                m_configFile.RtsEnable = m_port.RtsEnable;
                m_configFile.DtrEnable = m_port.DtrEnable;
                Save();
            }
        }

        /// <summary>
        /// Read-only, so its value can only come from the file or the ConfigFile default.
        /// </summary>
        public double CoverageFactor
        {
            get { return m_configFile.CoverageFactor; }
        }

        public List<UncertaintyRange> Uncertainties
        {
            get { return m_configFile.Uncertainties; }
            // The list is stored by reference, so later changes the caller makes to it alter the
            // configuration without a Save until another setter runs.
            set { m_configFile.Uncertainties = value; Save(); }
        }

        private void UpdatePort()
        {
            m_port.PortName = m_configFile.PortName;
            m_port.BaudRate = m_configFile.BaudRate;
            m_port.DataBits = m_configFile.DataBits;
            m_port.Parity = m_configFile.Parity;
            m_port.StopBits = m_configFile.StopBits;
            m_port.Handshake = m_configFile.Handshake;
            m_port.RtsEnable = m_configFile.RtsEnable;
            m_port.DtrEnable = m_configFile.DtrEnable;
            // Both timeouts are taken from the access interval in milliseconds, e.g. 500 gives 500
            // ms for reads and 500 ms for writes.
            m_port.ReadTimeout = m_port.WriteTimeout = m_configFile.AccessInterval;
        }

        public int AccessIntervalMilliSeconds
        {
            get { return m_configFile.AccessInterval; }
            set
            {
                // Stored before UpdatePort so the port's timeouts pick up the new interval, then
                // persisted.
                m_configFile.AccessInterval = value;
                UpdatePort();
                Save();
            }
        }

        public bool SupportsGPIB
        {
            // Constant capability flags that callers can check before touching the GPIB members.
            get { return false; }
        }

        public bool SupportsSerial
        {
            get { return true; }
        }

        /// <summary>
        /// UseGPIB is fixed at false and UseSerial at true, and assignments to them are ignored.
        /// </summary>
        public bool UseGPIB
        {
            get { return false; }
            set { ; }
        }

        public bool UseSerial
        {
            get { return true; }
            set { ; }
        }

        public Device GPIB
        {
            // Every GPIB address member throws ArgumentException on both get and set, unlike
            // UseGPIB, which silently ignores writes.
            get { throw new ArgumentException("3900 does not support GPIB"); }
            set { throw new ArgumentException("3900 does not support GPIB"); }
        }

        public int Board_ID
        {
            get { throw new ArgumentException("3900 does not support GPIB"); }
            set { throw new ArgumentException("3900 does not support GPIB"); }
        }

        public byte PrimaryAddress
        {
            get { throw new ArgumentException("3900 does not support GPIB"); }
            set { throw new ArgumentException("3900 does not support GPIB"); }
        }

        public byte SecondaryAddress
        {
            get { throw new ArgumentException("3900 does not support GPIB"); }
            set { throw new ArgumentException("3900 does not support GPIB"); }
        }

        private void Save()
        {
            try
            {
                // FileMode.Create overwrites any existing file, so each save replaces the whole
                // file with the current ConfigFile.
                using (FileStream stream = new FileStream(m_fileName, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(ConfigFile));
                    // Closing the writer flushes its buffer into the stream before the using block
                    // disposes it; without that, the file could be left incomplete.
                    TextWriter writer = new StreamWriter(stream);
                    ser.Serialize(writer, m_configFile);
                    writer.Close();
                }
            }

            catch (Exception e)
            {
                // A failed save is rethrown after the setter has already changed m_configFile, so
                // the in-memory value and the file can differ until the next successful save.
                throw new Exception(e.Message);
            }
        }
    }
}
