/*
 * Holds settings as public fields with defaults: serial port parameters, timing values, and
 * minimum and maximum limits for humidity, pressure, temperature and flow, each in the unit its
 * name's suffix gives.
 */
using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;
using System.Collections.Generic;
using System.IO.Ports;

namespace Generator3900Library
{
    public class ConfigFile
    {
        public string PortName = "COM1";
        public int BaudRate = 2400;
        public int DataBits = 8;
        public StopBits StopBits = StopBits.One;
        /// <summary>
        /// Parity and Handshake have no initializer, so they start as Parity.None and
        /// Handshake.None.
        /// </summary>
        public Parity Parity;
        public Handshake Handshake;
        public bool DtrEnable;
        public bool RtsEnable = true;
        public int AccessInterval = 1500;
        public int NormalTimeoutMultiplier = 3;
        public int ModeSwitchTimeoutInterval_ms = 60000;
        public double MaxFrostPoint_C = 0.00999;
        public double MinFrostPoint_C = -95.0;
        public double MaxDewPoint_C = 20.0;
        public double MinDewPoint_C = -50.0;
        public double MinCalcDewPoint_C = -50.0;
        public double MaxRH = 98.0;
        public double MinRH = 0.0001;
        public double MaxPPMv = 15000.0;
        public double MinPPMv = 0.03;
        public double MaxPPMw = 9300.0;
        public double MinPPMw = 0.02;
        public double MaxSaturationPressure_psia = 300.0;
        public double MinSaturationPressure_psia = 10.0;
        public double MaxSaturationTemperature_C = 12.0;
        public double MinSaturationTemperature_C = -80.0;
        public double MaxTestPressure_psia = 50.0;
        public double MinTestPressure_psia = 10.0;
        public double MaxTestTemperature_C = 70.0;
        public double MinTestTemperature_C = -80.0;
        public double MaxFlowRate_lm = 5.0;
        /// <summary>
        /// No initializer, so the minimum flow rate is 0.0.
        /// </summary>
        public double MinFlowRate_lm;
        /// <summary>
        /// No initializer, so this holds the enum's zero value.
        /// </summary>
        public WetBulbTemperature.Coefficient PsychrometerCoefficient;
        public SaturationVaporPressure.Equation SaturationVaporPressureEquation = SaturationVaporPressure.Equation.WexlerGreenspan;
        /// <summary>
        /// Defaults to NaN, which compares unequal to every value, itself included, so testing for
        /// it needs double.IsNaN.
        /// </summary>
        public double VaporPressureCoefficientA = double.NaN;
        public double CoverageFactor = 2.0;
        public bool IsEnhanced = true;
        /// <summary>
        /// Starts as an empty list rather than null, so entries can be added without a null check.
        /// </summary>
        public List<UncertaintyRange> Uncertainties = new List<UncertaintyRange>();
    }
}
