/*
 * Turns one known humidity quantity plus chamber conditions into a configured HumidityEngine, then
 * reads other humidity quantities back from that engine. Three factory methods cover the normal,
 * two-temperature and two-pressure setups. Each maps a display name such as "Dew Point" to the
 * matching library factory and wraps the raw number in a unit-bearing type where the factory needs
 * one. If the engine reports itself invalid, the factory records which input is to blame in
 * UserItem and in the invalid message. CalculateHumidityItem and CalculateHumidityValue take such
 * an engine and a target name, and return either the library object or a plain double in the
 * system units. All five public methods serialize on one per-instance lock, so calls on a shared
 * instance run one at a time.
 */
using System;
using HumidityEngineLibrary;

namespace ControLog
{
    /// <summary>
    /// Keeps no humidity state of its own: the engine returned by a factory method is handed back
    /// by the caller to the Calculate methods, and the only field is the lock.
    /// </summary>
    public class MiniHumiCalc
    {
        /// <summary>
        /// Shared by every public method of this instance, so a factory call and a calculation call
        /// on the same object never overlap. Two separate instances each have their own lock and do
        /// not exclude each other.
        /// </summary>
        object m_lock;

        /// <summary>
        /// Allocates the lock eagerly so it exists before any method can be called from any thread.
        /// </summary>
        public MiniHumiCalc()
        {
            m_lock = new object();     // for thread locking
        }

        /// <summary>
        /// Builds an engine for the normal mode, where the known quantity goes with the test
        /// chamber's own temperature Tc and pressure Pc. The known name picks the library factory.
        /// Names are matched exactly and case-sensitively, so "dew point" or a null name falls
        /// through to the default and throws. An engine that comes out invalid is still returned,
        /// marked with a message and a UserItem code.
        /// </summary>
        public HumidityEngine CreateNormalEngine(
            string                    known        ,        // Name of known
            double                    knownValue   ,        // Value of known
            Temperature               Tc           ,        // Test chamber temperature
            Pressure                  Pc           ,        // Test chamber pressure
            Units                     units                 // units of measure
           )
        {
            // Held across engine creation and the diagnosis below, so UserItem and the invalid
            // message are set before another call on this instance can run.
            lock (m_lock)     // for thread locking
            {
                // Both strings are assigned before being passed by ref, which C# requires.
                // faultItem receives the engine's own text, and temp receives the text from the
                // input checks.
                string faultItem;
                string temp;

                faultItem = "";
                temp = "";

                HumidityEngine engine = null;

                // Every case either assigns engine or, in the default, throws, so engine is never
                // read while still null below.
                switch (known)
                {
                    case "%RH":                   // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenRelativeHumidity(knownValue, Tc, Pc);
                        break;

                    case "Dew Point":
                        // The dew point is read in units.TemperatureUnit, so the same knownValue
                        // means a different temperature depending on the unit chosen in units.
                        Temperature tempDew = new Temperature(knownValue, units.TemperatureUnit);
                        engine = HumidityEngine.CreateGivenDewPoint(tempDew, Tc, Pc);
                        break;

                    case "Frost Point":
                        Temperature tempFrost = new Temperature(knownValue, units.TemperatureUnit);
                        engine = HumidityEngine.CreateGivenFrostPoint(tempFrost, Tc, Pc);
                        break;

                    case "PPMv":                   // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPPMv(knownValue, Tc, Pc);
                        break;

                    case "PPMw":                   // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPPMw(knownValue, Tc, Pc);
                        break;

                    case "Grains/lb":                  // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenGrainsPerPound(knownValue, Tc, Pc);
                        break;

                    case "Enthalpy":
                        // Enthalpy is built in units.EnthalpyUnit before being passed on, so the
                        // factory receives a typed quantity rather than a bare number.
                        Enthalpy enthalpy = new Enthalpy(knownValue, units.EnthalpyUnit);
                        engine = HumidityEngine.CreateGivenEnthalpy(enthalpy, Tc, Pc);
                        break;

                    case "SVP@Td":
                        // SVP@Td treats knownValue as a pressure in units.PressureUnit and hands
                        // it to the ideal-vapour-pressure factory for the dew/frost point.
                        Pressure pressure = new Pressure(knownValue, units.PressureUnit);
                        engine = HumidityEngine.CreateGivenDewFrostIdealVaporPresure(pressure, Tc, Pc);
                        break;

                    case "Specific Humidity":                 // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenSpecifcHumidity(knownValue, Tc, Pc);
                        break;

                    case "Absolute Humidity":
                        // Absolute humidity is carried as a Density, so it shares
                        // units.DensityUnit with the two air-density cases below.
                        Density absHumidity = new Density(knownValue, units.DensityUnit);
                        engine = HumidityEngine.CreateGivenAbsoluteHumidity(absHumidity, Tc, Pc);
                        break;

                    case "Dry Air Density":
                        Density dryAirDensity = new Density(knownValue, units.DensityUnit);
                        engine = HumidityEngine.CreateGivenDryAirDensity(dryAirDensity, Tc, Pc);
                        break;

                    case "Moist Air Density":
                        Density moistAirDensity = new Density(knownValue, units.DensityUnit);
                        engine = HumidityEngine.CreateGivenMoistAirDensity(moistAirDensity, Tc, Pc);
                        break;

                    // Wet bulb temperature is accepted as a known only in this mode; the
                    // two-temperature and two-pressure factories have no such case and throw for
                    // it.
                    case "Wet Bulb Temperature":
                        Temperature wetBulb = new Temperature(knownValue, units.TemperatureUnit);
                        engine = HumidityEngine.CreateGivenWetBulbTemperature(wetBulb, Tc, Pc);
                        break;

                    case "Mixing Ratio by Volume":              // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenMixingRatioByVolume(knownValue, Tc, Pc);
                        break;

                    case "Mixing Ratio by Weight":               // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenMixingRatioByWeight(knownValue, Tc, Pc);
                        break;

                    case "Percent by Volume":                    // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPercentByVolume(knownValue, Tc, Pc);
                        break;

                    case "Percent by Weight":                    // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPercentByWeight(knownValue, Tc, Pc);
                        break;

                    case "Vapor Mole Fraction":                // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenVaporMoleFraction(knownValue, Tc, Pc);
                        break;

                    case "Dry Air Mole Fraction":              // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenDryAirMoleFraction(knownValue, Tc, Pc);
                        break;

                    // Reached for any name not listed above, including names that only the other
                    // modes accept, such as "Saturation Temperature" or "Saturation Pressure".
                    default:
                        throw new Exception("Known Items: Invalid Known Encountered for Normal Mode.");
                }

                // The engine's own text lands in faultItem. The checks below then look for a bad
                // input in a fixed order: pressure first, then temperature, and only if both pass
                // is the known value blamed. If both Pc and Tc are invalid, only the pressure is
                // reported.
                if (!engine.IsValid(ref faultItem))
                {
                    if (!Pc.IsValid(ref temp))
                    {
                        // The text temp holds after Pc's check is appended, giving a message of
                        // the form "The given Pressure resulted in a ..." once the prefix below is
                        // added, with UserItem set to 3.
                        faultItem = "Pressure resulted in a " + temp;
                        engine.UserItem = 3;
                    }
                    else if (!Tc.IsValid(ref temp))
                    {
                        faultItem = "Temperature resulted in a " + temp;
                        engine.UserItem = 2;
                    }
                    else
                    {
                        // The engine's own text is kept here and prefixed with the known name; for
                        // example, known "PPMv" yields "The given PPMv resulted in a " followed by
                        // that text.
                        faultItem = known + " resulted in a " + faultItem;
                        // Codes in this mode are 3 for pressure, 2 for temperature and 1 for the
                        // known value; the other two modes use 0 for the known value instead.
                        engine.UserItem = 1;
                    }

                    // Every invalid branch ends here, so an invalid engine always carries a
                    // message beginning "The given " and a UserItem code.
                    engine.SetInvalid("The given " + faultItem);
                }

                // Returned whether valid or not; CalculateHumidityItem refuses an invalid engine
                // by throwing, so callers either check IsValid or expect that exception.
                return engine;
            }
        }

        /// <summary>
        /// Same flow as CreateNormalEngine, but every factory also receives the saturator pressure
        /// Ps, passed before Tc and Pc. The known names are the normal-mode set with "Saturation
        /// Temperature" in place of "Wet Bulb Temperature". Unit-bearing knowns are built with the
        /// units argument.
        /// </summary>
        public HumidityEngine CreateTwoTemperatureEngine(

            string                    known         ,        // Name of known
            double                    knownValue    ,        // Value of known
            Pressure                  Ps            ,        // Saturator pressure
            Temperature               Tc            ,        // Capacitance temperature
            Pressure                  Pc            ,        // Capacitance pressure
            Units                     units
           )
        {
            lock (m_lock)      // for threading
            {
                // Only the "Saturation Temperature" case passes this factor on; no other factory
                // called in this method takes an enhancement argument.
                double    enhancement = 1.0;           /*Zero Isothermal Reservoir Enhancement Factor*/

                string faultItem;
                string  temp;

                faultItem = "";
                temp    = "";

                HumidityEngine engine = null;

                switch (known)
                {
                    case "%RH":                   // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenRelativeHumidity(knownValue, Ps, Tc, Pc);
                        break;

                    case "Dew Point":
                        Temperature tempDew = new Temperature(knownValue, units.TemperatureUnit);
                        engine = HumidityEngine.CreateGivenDewPoint(tempDew, Ps, Tc, Pc);
                        break;

                    case "Frost Point":
                        Temperature tempFrost = new Temperature(knownValue, units.TemperatureUnit);
                        engine = HumidityEngine.CreateGivenFrostPoint(tempFrost, Ps, Tc, Pc);
                        break;

                    case "PPMv":                   // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPPMv(knownValue, Ps, Tc, Pc);
                        break;

                    case "PPMw":                   // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPPMw(knownValue, Ps, Tc, Pc);
                        break;

                    case "Grains/lb":                  // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenGrainsPerPound(knownValue, Ps, Tc, Pc);
                        break;

                    case "Enthalpy":
                        Enthalpy enthalpy = new Enthalpy(knownValue, units.EnthalpyUnit);
                        engine = HumidityEngine.CreateGivenEnthalpy(enthalpy, Ps, Tc, Pc);
                        break;

                    case "SVP@Td":
                        Pressure pressure = new Pressure(knownValue, units.PressureUnit);
                        engine = HumidityEngine.CreateGivenDewFrostIdealVaporPresure(pressure, Ps, Tc, Pc);
                        break;

                    case "Specific Humidity":                 // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenSpecifcHumidity(knownValue, Ps, Tc, Pc);
                        break;

                    case "Absolute Humidity":
                        Density absHumidity = new Density(knownValue, units.DensityUnit);
                        engine = HumidityEngine.CreateGivenAbsoluteHumidity(absHumidity, Ps, Tc, Pc);
                        break;

                    case "Dry Air Density":
                        Density dryAirDensity = new Density(knownValue, units.DensityUnit);
                        engine = HumidityEngine.CreateGivenDryAirDensity(dryAirDensity, Ps, Tc, Pc);
                        break;

                    case "Moist Air Density":
                        Density moistAirDensity = new Density(knownValue, units.DensityUnit);
                        engine = HumidityEngine.CreateGivenMoistAirDensity(moistAirDensity, Ps, Tc, Pc);
                        break;

                    // The one known that is a saturator condition rather than a humidity quantity:
                    // knownValue becomes the saturator temperature and is combined with Ps, Tc and
                    // Pc in the single two-temperature, two-pressure factory.
                    case "Saturation Temperature":
                        Temperature ts = new Temperature(knownValue, units.TemperatureUnit);
                        engine = HumidityEngine.CreateGivenTwoTemperatureTwoPressure(ts, Ps, Tc, Pc, enhancement);
                        break;

                    case "Mixing Ratio by Volume":                 // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenMixingRatioByVolume(knownValue, Ps, Tc, Pc);
                        break;

                    case "Mixing Ratio by Weight":                 // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenMixingRatioByWeight(knownValue, Ps, Tc, Pc);
                        break;

                    case "Percent by Volume":                      // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPercentByVolume(knownValue, Ps, Tc, Pc);
                        break;

                    case "Percent by Weight":                      // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPercentByWeight(knownValue, Ps, Tc, Pc);
                        break;

                    case "Vapor Mole Fraction":                 // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenVaporMoleFraction(knownValue, Ps, Tc, Pc);
                        break;

                    case "Dry Air Mole Fraction":               // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenDryAirMoleFraction(knownValue, Ps, Tc, Pc);
                        break;

                    // Reached for "Wet Bulb Temperature" and "Saturation Pressure" among others,
                    // since this mode lists neither.
                    default:
                        throw new Exception("Known Items: Invalid Known Encountered for Two Temperature Mode.");
                }

                // The search order here is test pressure, test temperature, then saturator
                // pressure, with the known value blamed last; the first failing check sets the
                // message.
                if (!engine.IsValid(ref faultItem))
                {
                    if (!Pc.IsValid(ref temp))
                    {
                        faultItem = "Test Pressure resulted in a " + temp;
                        // Codes in this mode are 3 for test pressure, 2 for test temperature, 1
                        // for saturator pressure and 0 for the known value. Code 1 means the known
                        // value in normal mode but the saturator pressure here, so reading
                        // UserItem needs the mode that built the engine.
                        engine.UserItem = 3;
                    }
                    else if (!Tc.IsValid(ref temp))
                    {
                        faultItem = "Test Temperature resulted in a " + temp;
                        engine.UserItem = 2;
                    }
                    else if (!Ps.IsValid(ref temp))
                    {
                        faultItem = "Saturation Pressure resulted in a " + temp;
                        engine.UserItem = 1;
                    }
                    else
                    {
                        faultItem = known + " resulted in a " + faultItem;
                        engine.UserItem = 0;
                    }

                    engine.SetInvalid("The given " + faultItem);
                }

                return engine;
            }
        }

        /// <summary>
        /// Two-pressure counterpart: the saturator temperature Ts is passed first to the factories,
        /// followed by Pc and then Tc. "Saturation Pressure" replaces "Wet Bulb Temperature" among
        /// the known names. Unit-bearing knowns here are built with ControLogForm.SystemUnits
        /// rather than the units argument, so the number is read in the application-wide units.
        /// </summary>
        public HumidityEngine CreateTwoPressureEngine(

            string                    known         ,        // Name of known
            double                    knownValue    ,        // Value of known
            Temperature               Ts            ,        // Saturator temperature
            Pressure                  Pc            ,        // Test chamber pressure
            Temperature               Tc            ,        // Test chamber temperature
            Units                     units
           )
        {
            lock (m_lock)      // for threading
            {
                // As in the two-temperature mode, this factor reaches only the "Saturation
                // Pressure" factory.
                double    enhancement = 1.0;           /*Zero Isothermal Reservoir Enhancement Factor*/

                string faultItem;
                string temp;

                faultItem = "";
                temp = "";

                HumidityEngine engine = null;

                switch (known)
                {
                    case "%RH":                   // dam nab constructor design, needs floating point (from operator)
                        // The dimensionless factories get knownValue unchanged, followed by Ts, Pc
                        // and Tc in that order.
                        engine = HumidityEngine.CreateGivenRelativeHumidity(knownValue, Ts, Pc, Tc);
                        break;

                    case "Dew Point":
                        Temperature tempDew = new Temperature(knownValue, ControLogForm.SystemUnits.TemperatureUnit);
                        engine = HumidityEngine.CreateGivenDewPoint(tempDew, Ts, Pc, Tc);
                        break;

                    case "Frost Point":
                        Temperature tempFrost = new Temperature(knownValue, ControLogForm.SystemUnits.TemperatureUnit);
                        engine = HumidityEngine.CreateGivenFrostPoint(tempFrost, Ts, Pc, Tc);
                        break;

                    case "PPMv":                   // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPPMv(knownValue, Ts, Pc, Tc);
                        break;

                    case "PPMw":                   // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPPMw(knownValue, Ts, Pc, Tc);
                        break;

                    case "Grains/lb":                  // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenGrainsPerPound(knownValue, Ts, Pc, Tc);
                        break;

                    case "Enthalpy":
                        Enthalpy enthalpy = new Enthalpy(knownValue, ControLogForm.SystemUnits.EnthalpyUnit);
                        engine = HumidityEngine.CreateGivenEnthalpy(enthalpy, Ts, Pc, Tc);
                        break;

                    case "SVP@Td":
                        Pressure pressure = new Pressure(knownValue, ControLogForm.SystemUnits.PressureUnit);
                        engine = HumidityEngine.CreateGivenDewFrostIdealVaporPresure(pressure, Ts, Pc, Tc);
                        break;

                    case "Specific Humidity":                 // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenSpecifcHumidity(knownValue, Ts, Pc, Tc);
                        break;

                    case "Absolute Humidity":
                        Density absHumidity = new Density(knownValue, ControLogForm.SystemUnits.DensityUnit);
                        engine = HumidityEngine.CreateGivenAbsoluteHumidity(absHumidity, Ts, Pc, Tc);
                        break;

                    case "Dry Air Density":
                        Density dryAirDensity = new Density(knownValue, ControLogForm.SystemUnits.DensityUnit);
                        engine = HumidityEngine.CreateGivenDryAirDensity(dryAirDensity, Ts, Pc, Tc);
                        break;

                    case "Moist Air Density":
                        Density moistAirDensity = new Density(knownValue, ControLogForm.SystemUnits.DensityUnit);
                        engine = HumidityEngine.CreateGivenMoistAirDensity(moistAirDensity, Ts, Pc, Tc);
                        break;

                    case "Saturation Pressure":
                        Pressure ps = new Pressure(knownValue, ControLogForm.SystemUnits.PressureUnit);
                        // knownValue becomes the saturator pressure, in the system pressure unit.
                        // This factory takes Tc before Pc, unlike the other calls in this method,
                        // matching the order used in the two-temperature mode.
                        engine = HumidityEngine.CreateGivenTwoTemperatureTwoPressure(Ts, ps, Tc, Pc, enhancement);
                        break;

                    case "Mixing Ratio by Volume":                 // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenMixingRatioByVolume(knownValue, Ts, Pc, Tc);
                        break;

                    case "Mixing Ratio by Weight":                 // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenMixingRatioByWeight(knownValue, Ts, Pc, Tc);
                        break;

                    case "Percent by Volume":                      // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPercentByVolume(knownValue, Ts, Pc, Tc);
                        break;

                    case "Percent by Weight":                      // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenPercentByWeight(knownValue, Ts, Pc, Tc);
                        break;

                    case "Vapor Mole Fraction":                 // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenVaporMoleFraction(knownValue, Ts, Pc, Tc);
                        break;

                    case "Dry Air Mole Fraction":               // dam nab constructor design, needs floating point (from operator)
                        engine = HumidityEngine.CreateGivenDryAirMoleFraction(knownValue, Ts, Pc, Tc);
                        break;

                    // Also reached for "Wet Bulb Temperature" and "Saturation Temperature", which
                    // this mode does not accept.
                    default:
                        throw new Exception("Known Items: Invalid Known Encountered for Two Pressure Mode.");
                }

                // The order here is test temperature, test pressure, saturator temperature, then
                // the known value. As a result, codes 3 and 2 stand for the opposite quantities
                // from the two-temperature mode: 3 is temperature and 2 is pressure.
                if (!engine.IsValid(ref faultItem))
                {
                    if (!Tc.IsValid(ref temp))
                    {
                        faultItem = "Test Temperature resulted in a " + temp;
                        engine.UserItem = 3;
                    }
                    else if (!Pc.IsValid(ref temp))
                    {
                        faultItem = "Test Pressure resulted in a " + temp;
                        engine.UserItem = 2;
                    }
                    else if (!Ts.IsValid(ref temp))
                    {
                        faultItem = "Saturation Temperature resulted in a " + temp;
                        engine.UserItem = 1;
                    }
                    else
                    {
                        // The known value is blamed only after all three conditions pass their own
                        // checks.
                        faultItem = known + " resulted in a " + faultItem;
                        engine.UserItem = 0;
                    }

                    engine.SetInvalid("The given " + faultItem);
                }

                return engine;
            }
        }

        /// <summary>
        /// Returns the requested quantity as a library object and leaves unit conversion to the
        /// caller. The engine is checked first: an invalid engine throws a plain Exception, and an
        /// unknown whatToCalculate throws ArgumentException. known matters only for the dew/frost
        /// cases, where it decides which saturation vapour pressure is used.
        /// </summary>
        public HumidityObject CalculateHumidityItem(
                                  HumidityEngine engine,
                                  string whatToCalculate,
                                  string known
                               )
        {
            // Serializes with the factory methods and with CalculateHumidityValue on the same
            // instance.
            lock (m_lock)         // thread kind of paranoia
            {
                HumidityObject objectToReturn = null;
                string temp;

                temp = "";

                // temp, passed by ref, supplies the exception message in the else branch when the
                // engine is invalid.
                if (engine.IsValid(ref temp))
                {
                    switch (whatToCalculate)
                    {
                        case "%RH":
                            objectToReturn = engine.GetPercentRelativeHumidity();
                            break;

                        case "Frost Point":
                            objectToReturn = engine.GetTf();
                            break;

                        case "Dew Point":
                            objectToReturn = engine.GetTd();
                            break;

                        case "PPMv":
                            objectToReturn = engine.GetPPMv();
                            break;

                        case "PPMw":
                            objectToReturn = engine.GetPPMw();
                            break;

                        case "Grains/lb":
                            objectToReturn = engine.GetGrainsPerPound();
                            break;

                        case "Enthalpy":
                            objectToReturn = engine.GetEnthalpy();
                            break;

                        // The SVP names return only the ideal vapour pressure as a Pressure, while
                        // the matching F@ names below return the whole SaturationVaporPressure
                        // object.
                        case "SVP@Tt":
                            SaturationVaporPressure vpTt = engine.GetTestVaporPressure();
                            objectToReturn = vpTt.IdealVaporPressure();
                            break;

                        // The frost-point vapour pressure is preferred, and the dew-point one is
                        // used when the frost one is not valid or whenever known is "Dew Point".
                        // With known "Frost Point" and a valid frost value, the frost result is
                        // returned. With known "Dew Point", the dew result is returned even if the
                        // frost value is valid.
                        case "SVP@Td":
                            SaturationVaporPressure vpTd = engine.GetFrostVaporPressure();

                            if (!vpTd.IsValid() || (known == "Dew Point"))
                                vpTd = engine.GetDewVaporPressure();

                            objectToReturn = vpTd.IdealVaporPressure();
                            break;

                        case "SVP@Ts":
                            SaturationVaporPressure vpTs = engine.GetSaturatorVaporPressure();
                            objectToReturn = vpTs.IdealVaporPressure();
                            break;

                        // Returned as the SaturationVaporPressure itself; CalculateHumidityValue
                        // returns its EnhancementFactor for the same name.
                        case "F@Tt,Pt":
                            objectToReturn = engine.GetTestVaporPressure();
                            break;

                        // Uses the same frost-then-dew choice as SVP@Td, so both names refer to
                        // the same vapour pressure for a given engine and known.
                        case "F@Td,Pt":
                            SaturationVaporPressure vp = engine.GetFrostVaporPressure();

                            if (!vp.IsValid() || (known == "Dew Point"))
                                vp = engine.GetDewVaporPressure();

                            objectToReturn = vp;
                            break;

                        case "F@Ts,Ps":
                            objectToReturn = engine.GetSaturatorVaporPressure();
                            break;

                        case "Specific Humidity":
                            objectToReturn = engine.GetSpecificHumidity();
                            break;

                        // The density-type quantities are unwrapped with Value() and returned as a
                        // Density, not as the AbsoluteHumidity, DryAirDensity or MoistAirDensity
                        // wrapper.
                        case "Absolute Humidity":
                            AbsoluteHumidity absHumidity = engine.GetAbsoluteHumidity();
                            objectToReturn = absHumidity.Value();
                            break;

                        case "Dry Air Density":
                            DryAirDensity dryAirDensity = engine.GetDryAirDensity();
                            objectToReturn = dryAirDensity.Value();
                            break;

                        case "Moist Air Density":
                            MoistAirDensity moistAirDensity = engine.GetMoistAirDensity();
                            objectToReturn = moistAirDensity.Value();
                            break;

                        // No mode check is made here, so these names are read from whichever
                        // engine is passed in.
                        case "Saturation Temperature":
                            objectToReturn = engine.GetTs();
                            break;

                        case "Saturation Pressure":
                            objectToReturn = engine.GetPs();
                            break;

                        // Unlike the density cases, the WetBulbTemperature wrapper is returned as
                        // is rather than its inner Temperature.
                        case "Wet Bulb Temperature":
                            WetBulbTemperature wetBulb = engine.GetWetBulbTemperature();
                            objectToReturn = wetBulb;
                            break;

                        case "Mixing Ratio by Volume":
                            objectToReturn = engine.GetMixingRatioByVolume();
                            break;

                        case "Mixing Ratio by Weight":
                            objectToReturn = engine.GetMixingRatioByWeight();
                            break;

                        case "Percent by Volume":
                            objectToReturn = engine.GetPercentByVolume();
                            break;

                        case "Percent by Weight":
                            objectToReturn = engine.GetPercentByWeight();
                            break;

                        case "Vapor Mole Fraction":
                            objectToReturn = engine.GetVaporMoleFraction();
                            break;

                        case "Dry Air Mole Fraction":
                            objectToReturn = engine.GetDryAirMoleFraction();
                            break;

                        // Reached only for a valid engine, so a misspelt name and an invalid
                        // engine raise different exception types.
                        default:
                            throw new ArgumentException("Undefined Humidity Type");
                    }
                }
                else
                {
                    // The plain Exception carries whatever text engine.IsValid placed in temp.
                    throw new Exception(temp);
                }

                return objectToReturn;
            }
        }

        /// <summary>
        /// Takes the same names as CalculateHumidityItem but returns a plain double. Quantities
        /// with units are converted to ControLogForm.SystemUnits; dimensionless ones such as %RH,
        /// PPMv or the mole fractions come straight from Value(). No IsValid check comes first, so
        /// what an invalid engine yields depends on the library getters. The F@ names give the
        /// enhancement factor rather than a pressure.
        /// </summary>
        public double CalculateHumidityValue(
                        HumidityEngine engine,
                        string whatToCalculate,
                        string known,
                        Units units
                      )
        {
            lock (m_lock)         // thread kind of paranoia
            {
                double valueToReturn;

                // Every case overwrites this and the default throws, so NaN comes back only if the
                // computed value itself is NaN.
                valueToReturn = Double.NaN;

                switch (whatToCalculate)
                {
                    case "%RH":
                        RelativeHumidity rH = engine.GetPercentRelativeHumidity();
                        valueToReturn = rH.Value();
                        break;
    
                    case "Frost Point":
                        Temperature tf = engine.GetTf();
                        // Converted to the application-wide temperature unit, so the same engine
                        // gives different numbers if SystemUnits changes between calls.
                        valueToReturn = tf.Value(ControLogForm.SystemUnits.TemperatureUnit);
                        break;

                    case "Dew Point":
                        Temperature td = engine.GetTd();
                        valueToReturn = td.Value(ControLogForm.SystemUnits.TemperatureUnit);
                        break;

                    case "PPMv":
                        PartsPerMillionByVolume ppmv = engine.GetPPMv();
                        valueToReturn = ppmv.Value();
                        break;

                    case "PPMw":
                        PartsPerMillionByWeight ppmw = engine.GetPPMw();
                        valueToReturn = ppmw.Value();
                        break;

                    case "Grains/lb":
                        GrainsPerPound grains = engine.GetGrainsPerPound();
                        valueToReturn = grains.Value();
                        break;

                    case "Enthalpy":
                        Enthalpy enthalpy = engine.GetEnthalpy();
                        valueToReturn = enthalpy.Value(ControLogForm.SystemUnits.EnthalpyUnit);
                        break;

                    case "SVP@Tt":
                        SaturationVaporPressure vpTt = engine.GetTestVaporPressure();
                        Pressure idealTt = vpTt.IdealVaporPressure();
                        valueToReturn = idealTt.Value(ControLogForm.SystemUnits.PressureUnit);
                        break;

                    case "SVP@Td":
                        // Uses the same frost-then-dew rule as CalculateHumidityItem; here the
                        // chosen ideal pressure is converted to the system pressure unit.
                        SaturationVaporPressure vpTd = engine.GetFrostVaporPressure();

                        if (!vpTd.IsValid() || (known == "Dew Point"))
                            vpTd = engine.GetDewVaporPressure();

                        Pressure idealTd = vpTd.IdealVaporPressure();
                        valueToReturn = idealTd.Value(ControLogForm.SystemUnits.PressureUnit);
                        break;

                    case "SVP@Ts":
                        SaturationVaporPressure vpTs = engine.GetSaturatorVaporPressure();
                        Pressure idealTs = vpTs.IdealVaporPressure();
                        valueToReturn = idealTs.Value(ControLogForm.SystemUnits.PressureUnit);
                        break;

                    // The three F@ cases return the dimensionless enhancement factor of the test,
                    // dew/frost and saturator vapour pressures respectively.
                    case "F@Tt,Pt":
                        SaturationVaporPressure vpF2 = engine.GetTestVaporPressure();
                        valueToReturn = vpF2.EnhancementFactor();
                        break;

                    // The frost-then-dew choice matches the SVP@Td case above, so the factor and
                    // the pressure belong to the same vapour pressure.
                    case "F@Td,Pt":
                        SaturationVaporPressure vpF = engine.GetFrostVaporPressure();

                        if (!vpF.IsValid() || (known == "Dew Point"))
                            vpF = engine.GetDewVaporPressure();

                        valueToReturn = vpF.EnhancementFactor();
                        break;

                    case "F@Ts,Ps":
                        SaturationVaporPressure vpF3 = engine.GetSaturatorVaporPressure();
                        valueToReturn = vpF3.EnhancementFactor();
                        break;

                    case "Specific Humidity":
                        SpecificHumidity specHumidity = engine.GetSpecificHumidity();
                        valueToReturn = specHumidity.Value();
                        break;

                    case "Absolute Humidity":
                        AbsoluteHumidity absHumidity = engine.GetAbsoluteHumidity();
                        Density absDensity = absHumidity.Value();
                        // The conversion takes two steps: the wrapper's Value() gives a Density,
                        // whose Value(unit) gives the number in the system density unit.
                        valueToReturn = absDensity.Value(ControLogForm.SystemUnits.DensityUnit);
                        break;

                    case "Dry Air Density":
                        DryAirDensity dryAirDensity = engine.GetDryAirDensity();
                        Density dryDensity = dryAirDensity.Value();
                        valueToReturn = dryDensity.Value(ControLogForm.SystemUnits.DensityUnit);
                        break;

                    case "Moist Air Density":
                        MoistAirDensity moistAirDensity = engine.GetMoistAirDensity();
                        Density moistDensity = moistAirDensity.Value();
                        valueToReturn = moistDensity.Value(ControLogForm.SystemUnits.DensityUnit);
                        break;

                    // Saturation values use the same system units as the test values, so Ts and Td
                    // come back directly comparable.
                    case "Saturation Temperature":
                        Temperature ts = engine.GetTs();
                        valueToReturn = ts.Value(ControLogForm.SystemUnits.TemperatureUnit);
                        break;

                    case "Saturation Pressure":
                        Pressure ps = engine.GetPs();
                        valueToReturn = ps.Value(ControLogForm.SystemUnits.PressureUnit);
                        break;

                    // Value() of the wet-bulb wrapper yields a Temperature, which is then
                    // converted to the system temperature unit.
                    case "Wet Bulb Temperature":
                        WetBulbTemperature wetBulb = engine.GetWetBulbTemperature();
                        Temperature dry = wetBulb.Value();
                        valueToReturn = dry.Value(ControLogForm.SystemUnits.TemperatureUnit);
                        break;

                    // These ratios and fractions carry no unit, so Value() is returned unchanged.
                    case "Mixing Ratio by Volume":
                        MixingRatioByVolume mrVol = engine.GetMixingRatioByVolume();
                        valueToReturn = mrVol.Value();
                        break;

                    case "Mixing Ratio by Weight":
                        MixingRatioByWeight mrWeight = engine.GetMixingRatioByWeight();
                        valueToReturn = mrWeight.Value();
                        break;

                    case "Percent by Volume":
                        PercentByVolume pVol = engine.GetPercentByVolume();
                        valueToReturn = pVol.Value();
                        break;

                    case "Percent by Weight":
                        PercentByWeight pWeight = engine.GetPercentByWeight();
                        valueToReturn = pWeight.Value();
                        break;

                    case "Vapor Mole Fraction":
                        VaporMoleFraction vmf = engine.GetVaporMoleFraction();
                        valueToReturn = vmf.Value();
                        break;

                    case "Dry Air Mole Fraction":
                        DryAirMoleFraction damf = engine.GetDryAirMoleFraction();
                        valueToReturn = damf.Value();
                        break;

                    // Unlike CalculateHumidityItem, an unknown name is the only input this method
                    // rejects itself; known is used only by the dew/frost vapour-pressure cases.
                    default:
                        throw new ArgumentException("Undefined Humidity Type");
                }

                return valueToReturn;
            }
        }
    }
}
