namespace HumidityEngineLibrary
{
    /// <summary>
    /// Basically, a specific class for saving the data just collected from a humidity generator.  All entries can be valid, but
    /// it is not guaranteed unless validated.  Includes output variables such as saturation vapor pressure
    /// </summary>
    public class HumidityData
    {
        /// <summary>
        /// Specifies whether the transducers used for PPMv are outside of the temperature-controlled chamber.
        /// (For some commercially available hygrometers, only the chamber thermistor will correct for a change
        /// in the thermal resistance on the Pressure Transducer.)  When true, this accounts for the correction in uncertainty calculations.
        /// </summary>
        public bool UseCommonPressureTransducer = false;
        /// <summary>
        /// Specifies whether the probes used for PPMv are outside of the temperature-controlled chamber.
        /// (For some commercially available hygrometers, only the chamber thermistor will correct for a change
        /// in the thermal resistance on the various probes.)  When true, this accounts for the correction in uncertainty
        /// calculations.
        /// </summary>
        public bool UseCommonTemperatureProbe = false;
        /// <summary>
        /// Relative humidity is the primary reported variable.
        /// </summary>
        public HumidityDataItem RelativeHumidity = new HumidityDataItem();
        /// <summary>
        /// The dew point is here because it is the primary measured variable in many chilled mirror dew point hygrometers.
        /// </summary>
        public HumidityDataItem DewPoint = new HumidityDataItem();
        /// <summary>
        /// The frost point is here because it is the primary measured variable in some chilled mirror dew point hygrometers.
        /// </summary>
        public HumidityDataItem FrostPoint = new HumidityDataItem();
        /// <summary>
        /// Parts per million.
        /// </summary>
        public HumidityDataItem PPMv = new HumidityDataItem();
        /// <summary>
        /// Parts per million.
        /// </summary>
        public HumidityDataItem PPMw = new HumidityDataItem();
        /// <summary>
        /// Grains of humidity per pound of dry air.
        /// </summary>
        public HumidityDataItem GrainsPerPound = new HumidityDataItem();
        /// <summary>
        /// Enthalpy of the gas: Joules / kg.
        /// </summary>
        public HumidityDataItem  Enthalpy = new HumidityDataItem();
        /// <summary>
        /// Saturation vapor pressure at the chamber temperature.
        /// </summary>
        public HumidityDataItem ChamberSVP = new HumidityDataItem();
        /// <summary>
        /// Saturation vapor pressure at the dew/frost point.
        /// </summary>
        public HumidityDataItem DewFrostSVP = new HumidityDataItem();
        /// <summary>
        /// Saturation vapor pressure at the saturator temperature.
        /// </summary>
        public HumidityDataItem SaturatorSVP = new HumidityDataItem();
        /// <summary>
        /// The enhancement factor at the chamber temperature.
        /// </summary>
        public HumidityDataItem ChamberEnhancement = new HumidityDataItem();
        /// <summary>
        /// The enhancement factor at the dew/frost point.
        /// </summary>
        public HumidityDataItem DewFrostEnhancement = new HumidityDataItem();
        /// <summary>
        /// The enhancement factor at the saturator temperature.
        /// </summary>
        public HumidityDataItem SaturatorEnhancement = new HumidityDataItem();
        /// <summary>
        /// Specific humidity.
        /// </summary>
        public HumidityDataItem SpecificHumidity = new HumidityDataItem();
        /// <summary>
        /// Absolute humidity (kg/m^3)
        /// </summary>
        public HumidityDataItem AbsoluteHumidity = new HumidityDataItem();
        /// <summary>
        /// The density of dry air. (kg/m^3)
        /// </summary>
        public HumidityDataItem DryAirDensity = new HumidityDataItem();
        /// <summary>
        /// The density of moist air (kg/m^3).
        /// </summary>
        public HumidityDataItem MoistAirDensity = new HumidityDataItem();
        /// <summary>
        /// Saturator temperature (kelvin)
        /// </summary>
        public HumidityDataItem SaturatorTemperature = new HumidityDataItem();
        /// <summary>
        /// Saturator pressure (Pa)
        /// </summary>
        public HumidityDataItem SaturatorPressure = new HumidityDataItem();
        /// <summary>
        /// Wet bulb temperature (C).
        /// </summary>
        public HumidityDataItem WetBulbTemp = new HumidityDataItem();
        /// <summary>
        /// The ratio of vapor to dry air by volume.  (And yes, there is discussion about how ratios and fractions
        /// do not have units.)  In this case, the MoleFractions may contain the units.
        /// </summary>
        public HumidityDataItem MixingRatioVolume = new HumidityDataItem();
        /// <summary>
        /// The ratio of vapor to dry air by weight.  (And yes, there is discussion about how ratios and fractions
        /// do not have units.)  In this case, the MoleFractions may contain the units.
        /// </summary>
        public HumidityDataItem MixingRatioWeight = new HumidityDataItem();
        /// <summary>
        /// A percentage-value version of mixing ratio in volume.
        /// </summary>
        public HumidityDataItem PercentByVolume = new HumidityDataItem();
        /// <summary>
        /// A percentage-value version of mixing ratio in weight.
        /// </summary>
        public HumidityDataItem PercentByWeight = new HumidityDataItem();
        /// <summary>
        /// Mole fraction of water vapor (rarely used).
        /// </summary>
        public HumidityDataItem VaporMoleFraction = new HumidityDataItem();
        /// <summary>
        /// Mole fraction of dry air.
        /// </summary>
        public HumidityDataItem DryMoleFraction = new HumidityDataItem();
        /// <summary>
        /// The temperature of the temperature-controlled chamber.
        /// </summary>
        public HumidityDataItem ChamberTemperature = new HumidityDataItem();
        /// <summary>
        /// The pressure of the temperature-controlled chamber.
        /// </summary>
        public HumidityDataItem ChamberPressure = new HumidityDataItem();
        /// <summary>
        /// Common pressure transducer errors.
        /// </summary>
        public Uncertainty CommonPressureTransducer = new Uncertainty();
        /// <summary>
        /// Common temperature probe errors.
        /// </summary>
        public Uncertainty CommonTemperatureProbe = new Uncertainty();
    }
}
