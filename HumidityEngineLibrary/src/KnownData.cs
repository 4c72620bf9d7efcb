/*
 * Holds default selections for a humidity conversion window as public fields that callers read and
 * assign directly, since no constructor or method is declared. It covers window layout,
 * temperature scale, which quantity is known, carrier gas, display units, the saturation vapor
 * pressure equation, psychrometer settings and a confidence level.
 */
namespace HumidityEngineLibrary
{
    public class KnownData
    {
        // Window interface
        public string        Configuration        = "Conversions with Uncertainty";
        public int           Row = 181;
        public int           Col = 234;
        public System.Drawing.Size MinSize = new System.Drawing.Size(762, 480);
        /// <summary>
        /// Starts equal to MinSize and lies within MaxSize.
        /// </summary>
        public System.Drawing.Size ActSize = new System.Drawing.Size(762, 480);
        public System.Drawing.Size MaxSize = new System.Drawing.Size(1024, 600);
 
        // Selections for Calibration Config & Humidity Conversion Config
        public string        TemperatureScale     = "ITS-90";
        public string        Mode                 = "Normal";

        public string        Known                = "Dew Point";
        /// <summary>
        /// Index 0 is an empty entry, and the default in Known equals the entry at index 1.
        /// </summary>
        public string[]      m_KnownName          = {"", "Dew Point", "Temperature", "Pressure"};

        /// <summary>
        /// Enhancement is on by default, while both uncertainty flags below start off.
        /// </summary>
        public bool          Enhanced             = true;
        public bool          ApplySaturationVaporPressureUncertainty = false;
        public bool          ApplyEnhancementFactorUncertainty = false;
        public string        CarrierGas           = "Dry Air";
        public double        Ma                   = 28.9645;

        public string        TemperatureUnit      = "°C";
        public string        PressureUnit         = "Pa";

        public string        VaporPressureUnit    = "Pa";
        /// <summary>
        /// Matches the text Density.StringToUnit accepts for g_m3; text it does not recognise makes
        /// it throw ArgumentException.
        /// </summary>
        public string        DensityUnit          = "g/m^3";
        public string        EnthalpyUnit         = "J/g";
        public string        EquilibriumOver      = "Water";
        public string        SaturationVaporPressureEquation = "Sonntag";
        public string        PsychrometerCoefficient = "Ferrel";

        // Psychrometry data.
        public double        A                    = double.NaN;
        public double        SaturatorEfficiency  = 1d;

        public double Confidence = 0.9545;

    }
}
