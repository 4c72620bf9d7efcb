/*
 * Wraps one humidity calculation session around two objects: a KnownData holding the user's
 * choices (mode, known parameter, units, carrier gas, phase) and a HumidityData holding a value,
 * error, message and uncertainty for each named quantity. Callers address quantities by display
 * strings such as "%RH", "SVP@Td" or "Test Pressure", and each Get/Set method maps that string to
 * one Data field through its own switch, so a new quantity needs a case in each of those switches.
 * SetMode and then SetKnown fill four known-name slots whose positions match the four numbers
 * CreateHumidityEngine takes, and results are read back from the built engine by name through
 * CalculateHumidityValue. Several setters call static methods on other engine classes, so those
 * choices are not held per Solution instance. The two derivative methods rebuild the engine many
 * times with shifted inputs and refine central differences by Richardson extrapolation.
 */
namespace HumidityEngineLibrary {
using System;
using Drawing = System.Drawing;
/// <summary>
/// Methods read Configuration.Mode, Configuration.Known and the unit strings at call time, so every
/// result depends on which setters ran before the call, not on when the Solution was built.
/// </summary>
public class Solution
{
	/// <summary>
	/// User settings kept as strings; Mode, Known and m_KnownName drive CreateHumidityEngine, and
	/// the unit strings become unit enums only when a Get*Unit method is called.
	/// </summary>
	public KnownData Configuration = new KnownData();
	/// <summary>
	/// Per-quantity store: each named quantity has Value, Error, Message and U, alongside the
	/// shared probe and transducer uncertainties and the flags that say whether those shared parts
	/// apply.
	/// </summary>
	public HumidityData Data = new HumidityData();

	/// <summary>
	/// Seeds the three inputs the Normal mode reads, dew point 10, chamber temperature 25 and
	/// chamber pressure 101325, each with an empty message and one uncertainty item whose U is 0.
	/// The numbers are stored raw; the unit they are read in is whatever the unit settings say when
	/// they are later used.
	/// </summary>
	public Solution() {
		UncertaintyDataItem iZero;
		
		iZero = new UncertaintyDataItem();
		iZero.U = 0.0;
		Data.DewPoint.Value = 10;
		Data.DewPoint.U.Add(iZero);
		Data.DewPoint.Message = "";
		
		Data.ChamberTemperature.Value = 25.0;
		Data.ChamberTemperature.U.Add(iZero);
		Data.ChamberTemperature.Message = "";
		
		Data.ChamberPressure.Value = 101325.0;
		Data.ChamberPressure.U.Add(iZero);
		Data.ChamberPressure.Message = "";
	}
	/// <summary>
	/// True only for this exact, case-sensitive string; any other Configuration value, including
	/// the as-found one, makes this false.
	/// </summary>
	public bool WithUncertainty() {
		return (Configuration.Configuration == "Conversions with Uncertainty");
	}
	/// <summary>
	/// Exact string match, so at most one of WithUncertainty and WithAsFoundError can be true at a
	/// time.
	/// </summary>
	public bool WithAsFoundError() {
		return (Configuration.Configuration == "Conversions with As Found Error");
	}
	/// <summary>
	/// The unit string is parsed on every call, so a change made by SetTemperatureUnit applies to
	/// the next conversion with no other bookkeeping.
	/// </summary>
	public Temperature.Unit GetTemperatureUnit() {
		
		return Temperature.StringToUnit(Configuration.TemperatureUnit);

	}
	public Pressure.Unit GetPressureUnit() {
		
		return Pressure.StringToUnit(Configuration.PressureUnit);

	}
	/// <summary>
	/// Vapor pressures (the SVP@ quantities and a known SVP@Td) use their own unit setting,
	/// separate from the pressure unit used for test and saturation pressures.
	/// </summary>
	public Pressure.Unit GetVaporPressureUnit() {
		return Pressure.StringToUnit(Configuration.VaporPressureUnit);
	}
	public Density.Unit GetDensityUnit() {
		
		return Density.StringToUnit(Configuration.DensityUnit);

	}
	public Enthalpy.Unit GetEnthalpyUnit() {
		
		return Enthalpy.StringToUnit(Configuration.EnthalpyUnit);

	}
	/// <summary>
	/// Slot meaning depends on the mode as set by SetMode and SetKnown; slot i labels argument i+1
	/// of CreateHumidityEngine, so GetKnownName(1) names value2 in Normal mode and GetKnownName(0)
	/// names value1 in the two generator modes.
	/// </summary>
	public string GetKnownName(int index) {
		
		return Configuration.m_KnownName[index];
						
	}	
	
	/// <summary>
	/// Builds a name-to-current-value map from the four known-name slots, skipping empty slots such
	/// as slot 0 in Normal mode. Values come from GetValue, so a name without a case there maps to
	/// NaN. Hashtable.Add throws if two slots carry the same name.
	/// </summary>
	public System.Collections.Hashtable GetKnownTable() {
		System.Collections.Hashtable H;
		int i;
		string K;

		H = new System.Collections.Hashtable();
		for ( i = 0; i <=3; i++){
			K = Configuration.m_KnownName[i];
			if (K != "") {
				H.Add(K, GetValue(K));
			}
		}
		return H;
	}			
		
	/// <summary>
	/// Returns the value last stored by SetCarrierGas; it is not read back from the classes that
	/// SetCarrierGas updates.
	/// </summary>
	public double GetCarrierGasMolecularWeight() {
		
		return Configuration.Ma;
		
	}

	/// <summary>
	/// Reads the coefficient currently in use from WetBulbTemperature and caches it in
	/// Configuration.A before returning it, so this getter also overwrites whatever
	/// SetPsychrometerCoefficient stored there.
	/// </summary>
	public double GetPsychrometerCoefficient() {
	
		Configuration.A = WetBulbTemperature.PsychrometerCoefficient();

		return Configuration.A;
	}

	/// <summary>
	/// Exact, case-sensitive name lookup into Data; a name without a case returns NaN. Aliases
	/// share one field, while "Saturation Temperature" and "Saturation Pressure" read their own
	/// saturator fields rather than the chamber ones.
	/// </summary>
	public double GetValue(string name) {
			double value;
			
			value = double.NaN;
			switch (name) {
			case "%RH":
				value = Data.RelativeHumidity.Value;
				break;
			case "Frost Point":
				value = Data.FrostPoint.Value;
				break;							
			case "Dew Point":
				value = Data.DewPoint.Value;
				break;							
			case "PPMv":
				value = Data.PPMv.Value;
				break;							
			case "PPMw":
				value = Data.PPMw.Value;
				break;							
			case "Grains/lb":
				value = Data.GrainsPerPound.Value;
				break;							
			case "Enthalpy":
				value = Data.Enthalpy.Value;
				break;							
			case "SVP@Tt":
				value = Data.ChamberSVP.Value;
				break;							
			case "SVP@Td":
				value = Data.DewFrostSVP.Value;
				break;							
			case "SVP@Ts":
				value = Data.SaturatorSVP.Value;
				break;

			case "F@Tt,Pt":
				value = Data.ChamberEnhancement.Value;
				break;							
			case "F@Td,Pt":
				value = Data.DewFrostEnhancement.Value;
				break;							
			case "F@Ts,Ps":
				value = Data.SaturatorEnhancement.Value;
				break;							
			case "Specific Humidity":
				value = Data.SpecificHumidity.Value;
				break;
			case "Absolute Humidity":
				value = Data.AbsoluteHumidity.Value;
				break;							
			case "Dry Air Density":
				value = Data.DryAirDensity.Value;
				break;							
			case "Moist Air Density":
				value = Data.MoistAirDensity.Value;
				break;							
			case "Saturation Temperature":
				value = Data.SaturatorTemperature.Value;
				break;
			case "Saturation Pressure":
				value = Data.SaturatorPressure.Value;
				break;
			case "Wet Bulb Temperature":
				value = Data.WetBulbTemp.Value;
				break;							
			case "Mixing Ratio by Volume":
				value = Data.MixingRatioVolume.Value;
				break;							
			case "Mixing Ratio by Weight":
				value = Data.MixingRatioWeight.Value;
				break;							
			case "Percent by Volume":
				value = Data.PercentByVolume.Value;
				break;							
			case "Percent by Weight":
				value = Data.PercentByWeight.Value;
				break;
			case "Vapor Mole Fraction":
				value = Data.VaporMoleFraction.Value;
				break;							
			case "Dry Air Mole Fraction":
				value = Data.DryMoleFraction.Value;
				break;							
			// Both pressure names read the single chamber field, so writing either through
			// SetValue changes what both return.
			case "Test Pressure": case "Pressure":
				value = Data.ChamberPressure.Value;
				break;
			// Three temperature names share ChamberTemperature; in Normal mode the wet-bulb known
			// labels this input "Dry Bulb Temperature", yet it is still the same field.
			case "Dry Bulb Temperature": case "Test Temperature": case "Temperature":
				value = Data.ChamberTemperature.Value;
				break;
			
			}
			return value;
	}

	/// <summary>
	/// Same name mapping as GetValue, but an unknown name returns 0 instead of NaN, so adding the
	/// result into a total leaves the total unchanged for unmapped names.
	/// </summary>
	public double GetError(string name) {
		double value;
		
		value = 0;
		switch (name) {
		case "%RH":
			value = Data.RelativeHumidity.Error;
			break;

		case "Frost Point":
			value = Data.FrostPoint.Error;
			break;							
		case "Dew Point":
			value = Data.DewPoint.Error;
			break;							
		case "PPMv":
			value = Data.PPMv.Error;
			break;							
		case "PPMw":
			value = Data.PPMw.Error;
			break;							
		case "Grains/lb":
			value = Data.GrainsPerPound.Error;
			break;							
		case "Enthalpy":
			value = Data.Enthalpy.Error;
			break;							
		case "SVP@Tt":
			value = Data.ChamberSVP.Error;
			break;							
		case "SVP@Td":
			value = Data.DewFrostSVP.Error;
			break;							
		case "SVP@Ts":
			value = Data.SaturatorSVP.Error;
			break;
		case "F@Tt,Pt":
			value = Data.ChamberEnhancement.Error;
			break;							
		case "F@Td,Pt":
			value = Data.DewFrostEnhancement.Error;
			break;							
		case "F@Ts,Ps":
			value = Data.SaturatorEnhancement.Error;
			break;							
		case "Specific Humidity":
			value = Data.SpecificHumidity.Error;
			break;
		case "Absolute Humidity":
			value = Data.AbsoluteHumidity.Error;
			break;							
		case "Dry Air Density":
			value = Data.DryAirDensity.Error;
			break;							
		case "Moist Air Density":
			value = Data.MoistAirDensity.Error;
			break;							
		case "Saturation Temperature":
			value = Data.SaturatorTemperature.Error;
			break;
		case "Saturation Pressure":
			value = Data.SaturatorPressure.Error;
			break;
		case "Wet Bulb Temperature":
			value = Data.WetBulbTemp.Error;
			break;							
		case "Mixing Ratio by Volume":
			value = Data.MixingRatioVolume.Error;
			break;							
		case "Mixing Ratio by Weight":
			value = Data.MixingRatioWeight.Error;
			break;							
		case "Percent by Volume":
			value = Data.PercentByVolume.Error;
			break;							
		case "Percent by Weight":
			value = Data.PercentByWeight.Error;
			break;
		case "Vapor Mole Fraction":
			value = Data.VaporMoleFraction.Error;
			break;							
		case "Dry Air Mole Fraction":
			value = Data.DryMoleFraction.Error;
			break;							
		case "Test Pressure": case "Pressure":
			value = Data.ChamberPressure.Error;
			break;
		case "Dry Bulb Temperature": case "Test Temperature": case "Temperature":
			value = Data.ChamberTemperature.Error;
			break;
		
		}
		return value;
	}

	/// <summary>
	/// Same name mapping again; unknown names give an empty string. The wet-bulb and saturation
	/// cases sit in a different order from GetValue but map to the same fields.
	/// </summary>
	public string GetMessage(string name) {
		string message;
		
		message = "";
		switch (name) {
		case "%RH":
			message = Data.RelativeHumidity.Message;
			break;
		case "Frost Point":
			message = Data.FrostPoint.Message;
			break;							
		case "Dew Point":
			message = Data.DewPoint.Message;
			break;							
		case "PPMv":
			message = Data.PPMv.Message;
			break;							
		case "PPMw":
			message = Data.PPMw.Message;
			break;							
		case "Grains/lb":
			message = Data.GrainsPerPound.Message;
			break;							
		case "Enthalpy":
			message = Data.Enthalpy.Message;
			break;							
		case "SVP@Tt":
			message = Data.ChamberSVP.Message;
			break;							
		case "SVP@Td":
			message = Data.DewFrostSVP.Message;
			break;							
		case "SVP@Ts":
			message = Data.SaturatorSVP.Message;
			break;
		case "F@Tt,Pt":
			message = Data.ChamberEnhancement.Message;
			break;							
		case "F@Td,Pt":
			message = Data.DewFrostEnhancement.Message;
			break;							
		case "F@Ts,Ps":
			message = Data.SaturatorEnhancement.Message;
			break;							
		case "Specific Humidity":
			message = Data.SpecificHumidity.Message;
			break;
		case "Absolute Humidity":
			message = Data.AbsoluteHumidity.Message;
			break;							
		case "Dry Air Density":
			message = Data.DryAirDensity.Message;
			break;							
		case "Moist Air Density":
			message = Data.MoistAirDensity.Message;
			break;							
		case "Wet Bulb Temperature":
			message = Data.WetBulbTemp.Message;
			break;							
		case "Saturation Pressure":
			message = Data.SaturatorPressure.Message;
			break;
		case "Saturation Temperature":
			message = Data.SaturatorTemperature.Message;
			break;
		case "Mixing Ratio by Volume":
			message = Data.MixingRatioVolume.Message;
			break;							
		case "Mixing Ratio by Weight":
			message = Data.MixingRatioWeight.Message;
			break;							
		case "Percent by Volume":
			message = Data.PercentByVolume.Message;
			break;							
		case "Percent by Weight":
			message = Data.PercentByWeight.Message;
			break;
		case "Vapor Mole Fraction":
			message = Data.VaporMoleFraction.Message;
			break;							
		case "Dry Air Mole Fraction":
			message = Data.DryMoleFraction.Message;
			break;							
		case "Test Pressure": case "Pressure":
			message = Data.ChamberPressure.Message;
			break;
		case "Dry Bulb Temperature": case "Test Temperature": case "Temperature":
			message = Data.ChamberTemperature.Message;
			break;
		
		}
		return message;
	}
	/// <summary>
	/// Returns the uncertainty parts of one quantity in a fixed order that SetUncertainties reads
	/// by position: element 0 is the quantity's own U, and element 1, present only when the shared
	/// probe or transducer is switched on, is that shared part. An unknown name still yields one
	/// element, a new Uncertainty. Example: "Test Pressure" with UseCommonPressureTransducer set
	/// gives [ChamberPressure.U labelled "Test Pressure", CommonPressureTransducer labelled
	/// "Pressure Transducer"].
	/// </summary>
	public System.Collections.Generic.List<Uncertainty> GetUncertainties(string name) {
	System.Collections.Generic.List<Uncertainty> values;
	Uncertainty value;
		
		values = new System.Collections.Generic.List<Uncertainty>();
		value = new Uncertainty();
		
		switch (name) {
		case "%RH":
			value = Data.RelativeHumidity.U;
			break;

		case "Frost Point":
			value = Data.FrostPoint.U;
			break;							
		case "Dew Point":
			value = Data.DewPoint.U;
			break;							
		case "PPMv":
			value = Data.PPMv.U;
			break;							
		case "PPMw":
			value = Data.PPMw.U;
			break;							
		case "Grains/lb":
			value = Data.GrainsPerPound.U;
			break;							
		case "Enthalpy":
			value = Data.Enthalpy.U;
			break;							
		case "SVP@Tt":
			value = Data.ChamberSVP.U;
			break;							
		case "SVP@Td":
			value = Data.DewFrostSVP.U;
			break;							
		case "SVP@Ts":
			value = Data.SaturatorSVP.U;
			break;
		case "F@Tt,Pt":
			value = Data.ChamberEnhancement.U;
			break;							
		case "F@Td,Pt":
			value = Data.DewFrostEnhancement.U;
			break;							
		case "F@Ts,Ps":
			value = Data.SaturatorEnhancement.U;
			break;							
		case "Specific Humidity":
			value = Data.SpecificHumidity.U;
			break;
		case "Absolute Humidity":
			value = Data.AbsoluteHumidity.U;
			break;							
		case "Dry Air Density":
			value = Data.DryAirDensity.U;
			break;							
		case "Moist Air Density":
			value = Data.MoistAirDensity.U;
			break;							
		case "Wet Bulb Temperature":
			value = Data.WetBulbTemp.U;
			break;							
		case "Saturation Pressure":
			value = Data.SaturatorPressure.U;
			break;
		case "Saturation Temperature":
			value = Data.SaturatorTemperature.U;
			break;
		case "Mixing Ratio by Volume":
			value = Data.MixingRatioVolume.U;
			break;							
		case "Mixing Ratio by Weight":
			value = Data.MixingRatioWeight.U;
			break;							
		case "Percent by Volume":
			value = Data.PercentByVolume.U;
			break;							
		case "Percent by Weight":
			value = Data.PercentByWeight.U;
			break;
		case "Vapor Mole Fraction":
			value = Data.VaporMoleFraction.U;
			break;							
		case "Dry Air Mole Fraction":
			value = Data.DryMoleFraction.U;
			break;							
		case "Test Pressure": case "Pressure":
			value = Data.ChamberPressure.U;
			break;
		case "Dry Bulb Temperature": case "Test Temperature": case "Temperature":
			value = Data.ChamberTemperature.U;
			break;
		
		}
		// The element is labelled with the requested name, so the alias "Pressure" yields an
		// element labelled "Pressure" even though it comes from ChamberPressure.
		value.name = name;
		values.Add(value);


		
		// Only these four exact names pull in a shared part; the aliases "Temperature", "Dry Bulb
		// Temperature" and "Pressure" return just their own element even when a shared flag is
		// set.
		switch (name) {
		case "Saturation Temperature":
		case "Test Temperature":
			if (Data.UseCommonTemperatureProbe) {
				Data.CommonTemperatureProbe.name = "Temperature Probe";
				values.Add(Data.CommonTemperatureProbe);
			}
			break;

		case "Saturation Pressure":
		case "Test Pressure":
			if (Data.UseCommonPressureTransducer) {
				Data.CommonPressureTransducer.name = "Pressure Transducer";
				values.Add(Data.CommonPressureTransducer);
			}
			break;
		
		}
		return values;
	}
	/// <summary>
	/// Starts from an empty Uncertainty labelled with name and adds every part from
	/// GetUncertainties with the Uncertainty + operator, so the result combines the quantity's own
	/// uncertainty with the shared probe or transducer part whenever GetUncertainties includes one.
	/// </summary>
	public Uncertainty GetUncertainty(string name) {
		Uncertainty value;
		System.Collections.Generic.List<Uncertainty> values;
		
		value = new Uncertainty(name);

		values = GetUncertainties(name);
		foreach (Uncertainty item in values) {
			value = value + item;
		}
		return value;
	}
	/// <summary>
	/// Groups names by the unit setting that applies to them; ratios, fractions, PPM values, %RH,
	/// grains per pound, specific humidity and enhancement factors fall through to "N/A".
	/// </summary>
	public string GetUnitType(string name) {
		string u;
		u = "N/A";
		switch (name) {
		case "Frost Point":
		case "Dew Point":
		case "Wet Bulb Temperature":
		case "Saturation Temperature":
		case "Dry Bulb Temperature":
		case "Test Temperature":
		case "Temperature":
			u = "Temperature";
			break;							
		case "Enthalpy":
			u = "Enthalpy";
			break;							
		// Vapor pressures are kept apart from "Pressure" so they resolve through
		// GetVaporPressureUnit; "SVP@Ts" uses the vapor pressure unit while "Saturation Pressure"
		// uses the general pressure unit.
		case "SVP@Tt":
		case "SVP@Td":
		case "SVP@Ts":
			u = "Vapor Pressure";
			break;							
		case "Absolute Humidity":
		case "Dry Air Density":
		case "Moist Air Density":
			u = "Density";
			break;							
		case "Saturation Pressure":
		case "Test Pressure":
		case "Pressure":
			u = "Pressure";
			break;
		
		}
		return u;
	}
	/// <summary>
	/// Turns a quantity name into the display text of its configured unit by way of GetUnitType;
	/// "N/A" names give an empty string. Each stored unit string round-trips through StringToUnit
	/// and UnitToString, so the text is the unit class's own spelling rather than the raw stored
	/// setting.
	/// </summary>
	public string GetUnit(string name) {
		string u;
		
		u = "";
		switch (GetUnitType(name)) {
		case "Temperature":
			u = Temperature.UnitToString(GetTemperatureUnit());
			break;
		case "Enthalpy":
			u = Enthalpy.UnitToString(GetEnthalpyUnit());
			break;
		case "Vapor Pressure":
			u = Pressure.UnitToString(GetVaporPressureUnit());
			break;
		case "Density":
			u = Density.UnitToString(GetDensityUnit());
			break;
		case "Pressure":
			u = Pressure.UnitToString(GetPressureUnit());
			break;
		}
		return u;
	}
	/// <summary>
	/// The two strings returned here are exactly the two SetPressureTransducerConfiguration
	/// accepts, so the value can be saved and later fed back.
	/// </summary>
	public string GetPressureTransducerConfiguration() {
		string configuration;
		
		if (Data.UseCommonPressureTransducer) {
			configuration = "Single Pressure Transducer";
		} else {
			configuration = "Individual Pressure Transducers";
		}
		return configuration;
	}
	/// <summary>
	/// Same round-trip pairing as the pressure version, with SetTemperatureProbeConfiguration.
	/// </summary>
	public string GetTemperatureProbeConfiguration() {
		string configuration;
		
		if (Data.UseCommonTemperatureProbe) {
			configuration = "Single Temperature Probe";
		} else {
			configuration = "Individual Temperature Probes";
		}
		return configuration;
	}	
	/// <summary>
	/// Stores the string that WithUncertainty and WithAsFoundError compare against; nothing checks
	/// it, so an unmatched string makes both false.
	/// </summary>
	public void SetConfiguration(string config) {
		
		Configuration.Configuration = config;

	}
	/// <summary>
	/// Stores the layout size in Configuration next to the calculation settings.
	/// </summary>
	public void SetSize(Drawing.Size currentSize) {
		
		Configuration.ActSize = currentSize;

	}
	/// <summary>
	/// Stores the row and column positions in Configuration.
	/// </summary>
	public void SetGridSliders(int row, int col) {
		
		Configuration.Row = row;
		Configuration.Col = col;
		
	}
	/// <summary>
	/// Stores the scale name and applies it to the Temperature class before choosing the message,
	/// so the scale change is made even when the name matches neither case and the returned message
	/// is empty; how an unrecognised name parses is up to Temperature.StringToScale.
	/// </summary>
	public string SetTemperatureScale(string scale) {
		string message;

		message = "";
		Configuration.TemperatureScale = scale;
		Temperature.TemperatureScale(Temperature.StringToScale(Configuration.TemperatureScale));
		switch (scale) {
		case "ITS-90":
			message = "International Temperature Scale of 1990.";
			break;
		case "IPTS-68":
			message = "International Practical Temperature Scale of 1968.";
			break;
		}
		return message;
	}
	/// <summary>
	/// Checks the phase before touching any state: an unknown string throws ArgumentException while
	/// Configuration.EquilibriumOver and the engine phase keep their old values. Only after a match
	/// is the string stored and HumidityEngine.SetPhase called with the matching enum value, which
	/// every non-throwing case assigns.
	/// </summary>
	public string SetEquilibriumOver(string phase) {
		WithRespectTo wt;
		string message;

		message = "";
		switch (phase) {
		case "WMO":
			wt = WithRespectTo.WMO;
			message = "World Meteorological Organization (WMO) - Equilibrium over a water surface regardless of temperature.";
			break;
		case "Ice":
			wt = WithRespectTo.ice;
			message = "Equilibrium over an ice surface.";
			break;
		case "Water":
			wt = WithRespectTo.water;
			message = "Equilibrium over a water surface.";
			break;
		default:
			throw new System.ArgumentException("Invalid Equilibrium Over.");
		}
		Configuration.EquilibriumOver = phase;
		HumidityEngine.SetPhase(wt);
		return message;
	}
	/// <summary>
	/// Stores the gas name and molecular weight, then hands the same weight to the four calculation
	/// classes that take it: mixing ratio by weight, specific humidity and both densities. The
	/// returned text formats the weight with double.ToString under the current culture.
	/// </summary>
	public string SetCarrierGas(string gas, double ma) {

		Configuration.CarrierGas = gas;
		Configuration.Ma = ma;
		MixingRatioByWeight.SetCarrierGasMolecularWeight(Configuration.Ma);
		SpecificHumidity.SetCarrierGasMolecularWeight(Configuration.Ma);
		DryAirDensity.SetCarrierGasMolecularWeight(Configuration.Ma);
		MoistAirDensity.SetCarrierGasMolecularWeight(Configuration.Ma);
		
		return "Carrier Gas Molecular Weight: " + Configuration.Ma.ToString();
	}
	/// <summary>
	/// Stores the flag and switches SaturationVaporPressure between enhanced and plain calculation;
	/// the message depends on the flag alone.
	/// </summary>
	public string SetEnhancementFactor(bool enhanced) {
		string message;

		message = "";
		if (enhanced) {
			message = "Corrections applied for the non-ideal behavior of a gas admixed with water vapor";
		} else {
			message = "No corrections applied for the non-ideal behavior of a gas admixed with water vapor";
		}
		Configuration.Enhanced = enhanced;
		SaturationVaporPressure.isEnhanced(Configuration.Enhanced);
		return message;
	}
	/// <summary>
	/// Fills the known-name slots for the mode, where slot i names argument i+1 of
	/// CreateHumidityEngine. Normal gives ["", known, "Temperature", "Pressure"], Two Pressure
	/// gives [known, "Saturation Temperature", "Test Pressure", "Test Temperature"] and Two
	/// Temperature gives [known, "Saturation Pressure", "Test Temperature", "Test Pressure"]. The
	/// known slot is left to SetKnown, which must run afterwards: it reads the mode, and Normal
	/// here resets slot 2 to "Temperature", undoing the wet-bulb relabel. An unrecognised mode is
	/// stored but changes no slot and returns an empty message.
	/// </summary>
	public string SetMode(string mode) {
		string message;

		message = "";
		Configuration.Mode = mode;
		switch (Configuration.Mode) {
		case "Normal":
			// Slot 0 is unused in Normal mode and is emptied so GetKnownTable skips it.
			Configuration.m_KnownName[0] = "";
			Configuration.m_KnownName[2] = "Temperature";
			Configuration.m_KnownName[3] = "Pressure";
			message = "Humidity conversions at a single temperature and pressure";	
			break;
		case "Two Pressure":

			Configuration.m_KnownName[1] = "Saturation Temperature";
			Configuration.m_KnownName[2] = "Test Pressure";
			Configuration.m_KnownName[3] = "Test Temperature";
			message = "Humidity conversions using the \"Two Pressure\" humidity generation principle";		
			break;
		case "Two Temperature":

			Configuration.m_KnownName[1] = "Saturation Pressure";
			Configuration.m_KnownName[2] = "Test Temperature";
			Configuration.m_KnownName[3] = "Test Pressure";
			message = "Humidity conversions using the\"Two Temperature\" humidity generation principle";		
			break;
		}
		return message;
	}
	/// <summary>
	/// Writes the known parameter into the slot the current mode reads it from: slot 1 in Normal
	/// mode, slot 0 in the two generator modes. In Normal mode a wet-bulb known also relabels slot
	/// 2 as "Dry Bulb Temperature", and any other known puts "Temperature" back. For an
	/// unrecognised mode only Configuration.Known changes. The string is not checked here;
	/// CreateHumidityEngine throws later if it has no case for it.
	/// </summary>
	public string SetKnown(string known)	{
	
		Configuration.Known = known;
		switch (Configuration.Mode) {
		case "Normal":
			Configuration.m_KnownName[0] = "";
			Configuration.m_KnownName[1] = Configuration.Known;
			if (known == "Wet Bulb Temperature") {
				Configuration.m_KnownName[2] = "Dry Bulb Temperature";
			} else {
				Configuration.m_KnownName[2] = "Temperature";
			}
			break;
		// Slots 1 to 3 in these modes are fixed by SetMode, so only slot 0 changes.
		case "Two Pressure": case "Two Temperature":
			Configuration.m_KnownName[0] = Configuration.Known;
			break;
		}
		
		return known + " is the known humidity parameter";
	}
	/// <summary>
	/// Only the string is stored; values already in Data are not converted, and the new unit
	/// applies to numbers passed or read afterwards.
	/// </summary>
	public void SetTemperatureUnit(string unit) {
	
		Configuration.TemperatureUnit = unit;
	
	}
	/// <summary>
	/// Applies to test and saturation pressures; like the other unit setters it rescales nothing
	/// already stored.
	/// </summary>
	public void SetPressureUnit(string unit) {
		
		Configuration.PressureUnit = unit;
	
	}
	/// <summary>
	/// Applies to the SVP@ quantities and to a known SVP@Td, not to test or saturation pressure.
	/// </summary>
	public void SetVaporPressureUnit(string unit) {
	
		Configuration.VaporPressureUnit = unit;
	
	}
	
	/// <summary>
	/// Applies to absolute humidity and to dry and moist air density, both as inputs and as
	/// results.
	/// </summary>
	public void SetDensityUnit(string unit) {
		
		Configuration.DensityUnit = unit;
	
	}
	
	/// <summary>
	/// Applies to enthalpy as a known input and as a result.
	/// </summary>
	public void SetEnthalpyUnit(string unit) {
		
		Configuration.EnthalpyUnit = unit;
	
	}
	/// <summary>
	/// Stores the name and switches SaturationVaporPressure to the parsed equation at once, so it
	/// affects every engine built after this call.
	/// </summary>
	public void SetSaturationVaporPressureEquation(string equation) {
		
		Configuration.SaturationVaporPressureEquation = equation;
		SaturationVaporPressure.EquationType(SaturationVaporPressure.StringToEquation(equation));
	}
	/// <summary>
	/// Stores the coefficient name and value and passes both to WetBulbTemperature;
	/// GetPsychrometerCoefficient later reads the value back from WetBulbTemperature rather than
	/// from Configuration.
	/// </summary>
	public void SetPsychrometerCoefficient(string coefficient, double value) {
		
		Configuration.PsychrometerCoefficient = coefficient;
		Configuration.A = value;
		WetBulbTemperature.PsychrometerCoefficient(WetBulbTemperature.StringToCoefficient(coefficient), Configuration.A);
	}
	/// <summary>
	/// Writes a raw number into Data by name, in whatever unit the caller used; unknown names are
	/// ignored without error. Aliases write the same field, so SetValue("Pressure", x) also changes
	/// GetValue("Test Pressure").
	/// </summary>
	public void SetValue(string name, double value) {

			switch (name) {
			case "%RH":
				Data.RelativeHumidity.Value = value;
				break;
			case "Frost Point":
				Data.FrostPoint.Value = value;
				break;							
			case "Dew Point":
				Data.DewPoint.Value = value;
				break;							
			case "PPMv":
				Data.PPMv.Value = value;
				break;							
			case "PPMw":
				Data.PPMw.Value = value;
				break;							
			case "Grains/lb":
				Data.GrainsPerPound.Value = value;
				break;							
			case "Enthalpy":
				Data.Enthalpy.Value = value;
				break;							
			case "SVP@Tt":
				Data.ChamberSVP.Value = value;
				break;							
			case "SVP@Td":
				Data.DewFrostSVP.Value = value;
				break;							
			case "SVP@Ts":
				Data.SaturatorSVP.Value = value;
				break;

			case "F@Tt,Pt":
				Data.ChamberEnhancement.Value = value;
				break;							
			case "F@Td,Pt":
				Data.DewFrostEnhancement.Value = value;
				break;							
			case "F@Ts,Ps":
				Data.SaturatorEnhancement.Value = value;
				break;							
			case "Specific Humidity":
				Data.SpecificHumidity.Value = value;
				break;
			case "Absolute Humidity":
				Data.AbsoluteHumidity.Value = value;
				break;							
			case "Dry Air Density":
				Data.DryAirDensity.Value = value;
				break;							
			case "Moist Air Density":
				Data.MoistAirDensity.Value = value;
				break;							
			case "Wet Bulb Temperature":
				Data.WetBulbTemp.Value = value;
				break;							
			case "Saturation Pressure":
				Data.SaturatorPressure.Value = value;
				break;
			case "Saturation Temperature":
				Data.SaturatorTemperature.Value = value;
				break;
			case "Mixing Ratio by Volume":
				Data.MixingRatioVolume.Value = value;
				break;							
			case "Mixing Ratio by Weight":
				Data.MixingRatioWeight.Value = value;
				break;							
			case "Percent by Volume":
				Data.PercentByVolume.Value = value;
				break;							
			case "Percent by Weight":
				Data.PercentByWeight.Value = value;
				break;
			case "Vapor Mole Fraction":
				Data.VaporMoleFraction.Value = value;
				break;							
			case "Dry Air Mole Fraction":
				Data.DryMoleFraction.Value = value;
				break;							
			case "Test Pressure": case "Pressure":
				Data.ChamberPressure.Value = value;
				break;
			case "Dry Bulb Temperature": case "Test Temperature": case "Temperature":
				Data.ChamberTemperature.Value = value;
				break;
			
			}
			
	}
	/// <summary>
	/// Same mapping as SetValue; an unknown name is ignored, matching GetError returning 0 for it.
	/// </summary>
	public void SetError(string name, double error) {
	
			switch (name) {
			case "%RH":
				Data.RelativeHumidity.Error = error;
				break;
			case "Frost Point":
				Data.FrostPoint.Error = error;
				break;							
			case "Dew Point":
				Data.DewPoint.Error = error;
				break;							
			case "PPMv":
				Data.PPMv.Error = error;
				break;							
			case "PPMw":
				Data.PPMw.Error = error;
				break;							
			case "Grains/lb":
				Data.GrainsPerPound.Error = error;
				break;							
			case "Enthalpy":
				Data.Enthalpy.Error = error;
				break;							
			case "SVP@Tt":
				Data.ChamberSVP.Error = error;
				break;							
			case "SVP@Td":
				Data.DewFrostSVP.Error = error;
				break;							
			case "SVP@Ts":
				Data.SaturatorSVP.Error = error;
				break;
			case "F@Tt,Pt":
				Data.ChamberEnhancement.Error = error;
				break;							
			case "F@Td,Pt":
				Data.DewFrostEnhancement.Error = error;
				break;							
			case "F@Ts,Ps":
				Data.SaturatorEnhancement.Error = error;
				break;							
			case "Specific Humidity":
				Data.SpecificHumidity.Error = error;
				break;
			case "Absolute Humidity":
				Data.AbsoluteHumidity.Error = error;
				break;							
			case "Dry Air Density":
				Data.DryAirDensity.Error = error;
				break;							
			case "Moist Air Density":
				Data.MoistAirDensity.Error = error;
				break;							
			case "Wet Bulb Temperature":
				Data.WetBulbTemp.Error = error;
				break;							
			case "Saturation Pressure":
				Data.SaturatorPressure.Error = error;
				break;
			case "Saturation Temperature":
				Data.SaturatorTemperature.Error = error;
				break;
			case "Mixing Ratio by Volume":
				Data.MixingRatioVolume.Error = error;
				break;							
			case "Mixing Ratio by Weight":
				Data.MixingRatioWeight.Error = error;
				break;							
			case "Percent by Volume":
				Data.PercentByVolume.Error = error;
				break;							
			case "Percent by Weight":
				Data.PercentByWeight.Error = error;
				break;
			case "Vapor Mole Fraction":
				Data.VaporMoleFraction.Error = error;
				break;							
			case "Dry Air Mole Fraction":
				Data.DryMoleFraction.Error = error;
				break;							
			case "Test Pressure": case "Pressure":
				Data.ChamberPressure.Error = error;
				break;
			case "Dry Bulb Temperature": case "Test Temperature": case "Temperature":
				Data.ChamberTemperature.Error = error;
				break;
			
			}
			
	}
	/// <summary>
	/// Same mapping as SetValue; unknown names are ignored.
	/// </summary>
	public void SetMessage(string name, string message) {
			
			switch (name) {
			case "%RH":
				Data.RelativeHumidity.Message = message;
				break;
			case "Frost Point":
				Data.FrostPoint.Message = message;
				break;							
			case "Dew Point":
				Data.DewPoint.Message = message;
				break;							
			case "PPMv":
				Data.PPMv.Message = message;
				break;							
			case "PPMw":
				Data.PPMw.Message = message;
				break;							
			case "Grains/lb":
				Data.GrainsPerPound.Message = message;
				break;							
			case "Enthalpy":
				Data.Enthalpy.Message = message;
				break;							
			case "SVP@Tt":
				Data.ChamberSVP.Message = message;
				break;							
			case "SVP@Td":
				Data.DewFrostSVP.Message = message;
				break;							
			case "SVP@Ts":
				Data.SaturatorSVP.Message = message;
				break;
			case "F@Tt,Pt":
				Data.ChamberEnhancement.Message = message;
				break;							
			case "F@Td,Pt":
				Data.DewFrostEnhancement.Message = message;
				break;							
			case "F@Ts,Ps":
				Data.SaturatorEnhancement.Message = message;
				break;							
			case "Specific Humidity":
				Data.SpecificHumidity.Message = message;
				break;
			case "Absolute Humidity":
				Data.AbsoluteHumidity.Message = message;
				break;							
			case "Dry Air Density":
				Data.DryAirDensity.Message = message;
				break;							
			case "Moist Air Density":
				Data.MoistAirDensity.Message = message;
				break;							
			case "Wet Bulb Temperature":
				Data.WetBulbTemp.Message = message;
				break;							
			case "Saturation Pressure":
				Data.SaturatorPressure.Message = message;
				break;
			case "Saturation Temperature":
				Data.SaturatorTemperature.Message = message;
				break;
			case "Mixing Ratio by Volume":
				Data.MixingRatioVolume.Message = message;
				break;							
			case "Mixing Ratio by Weight":
				Data.MixingRatioWeight.Message = message;
				break;							
			case "Percent by Volume":
				Data.PercentByVolume.Message = message;
				break;							
			case "Percent by Weight":
				Data.PercentByWeight.Message = message;
				break;
			case "Vapor Mole Fraction":
				Data.VaporMoleFraction.Message = message;
				break;							
			case "Dry Air Mole Fraction":
				Data.DryMoleFraction.Message = message;
				break;							
			case "Test Pressure": case "Pressure":
				Data.ChamberPressure.Message = message;
				break;
			case "Dry Bulb Temperature": case "Test Temperature": case "Temperature":
				Data.ChamberTemperature.Message = message;
				break;
			
			}
			
	}	
/// <summary>
/// Reverses GetUncertainties by position: element 0 becomes the quantity's own U through
/// SetUncertainty, and element 1 becomes the shared probe or transducer for the four names that
/// have one; for any other name a second element is dropped. A third element throws
/// ArgumentException only after the first two are stored, leaving a partial update. An empty list
/// changes nothing. The shared-use flags are not touched here.
/// </summary>
public void SetUncertainties(string name, System.Collections.Generic.List<Uncertainty> values) {
	int section;
	
	section = 0;
	foreach (Uncertainty item in values) {
		switch (section) {
		case 0:
			SetUncertainty(name, item);
			break;
		case 1:
			switch (name) {
			case "Saturation Temperature":
			case "Test Temperature":
				Data.CommonTemperatureProbe = item;
				Data.CommonTemperatureProbe.name = "Temperature Probe";
				break;

			case "Saturation Pressure":
			case "Test Pressure":
				Data.CommonPressureTransducer = item;
				Data.CommonPressureTransducer.name = "Pressure Transducer";
				break;
			
			}
			break;
		default:
			throw new System.ArgumentException("To Many Uncertainty Items Encountered.");
		}
		section++;
	}
}
	/// <summary>
	/// Labels the given uncertainty with name, then stores it as the quantity's U. For an unknown
	/// name nothing is stored, though the label is still written to value.
	/// </summary>
	public void SetUncertainty(string name, Uncertainty value) {
	
			value.name = name;
			switch (name) {
			case "%RH":
				Data.RelativeHumidity.U = value;
				break;
			case "Frost Point":
				Data.FrostPoint.U = value;
				break;							
			case "Dew Point":
				Data.DewPoint.U = value;
				break;							
			case "PPMv":
				Data.PPMv.U = value;
				break;							
			case "PPMw":
				Data.PPMw.U = value;
				break;							
			case "Grains/lb":
				Data.GrainsPerPound.U = value;
				break;							
			case "Enthalpy":
				Data.Enthalpy.U = value;
				break;							
			case "SVP@Tt":
				Data.ChamberSVP.U = value;
				break;							
			case "SVP@Td":
				Data.DewFrostSVP.U = value;
				break;							
			case "SVP@Ts":
				Data.SaturatorSVP.U = value;
				break;
			case "F@Tt,Pt":
				Data.ChamberEnhancement.U = value;
				break;							
			case "F@Td,Pt":
				Data.DewFrostEnhancement.U = value;
				break;							
			case "F@Ts,Ps":
				Data.SaturatorEnhancement.U = value;
				break;							
			case "Specific Humidity":
				Data.SpecificHumidity.U = value;
				break;
			case "Absolute Humidity":
				Data.AbsoluteHumidity.U = value;
				break;							
			case "Dry Air Density":
				Data.DryAirDensity.U = value;
				break;							
			case "Moist Air Density":
				Data.MoistAirDensity.U = value;
				break;							
			case "Wet Bulb Temperature":
				Data.WetBulbTemp.U = value;
				break;							
			case "Saturation Pressure":
				Data.SaturatorPressure.U = value;
				break;
			case "Saturation Temperature":
				Data.SaturatorTemperature.U = value;
				break;
			case "Mixing Ratio by Volume":
				Data.MixingRatioVolume.U = value;
				break;							
			case "Mixing Ratio by Weight":
				Data.MixingRatioWeight.U = value;
				break;							
			case "Percent by Volume":
				Data.PercentByVolume.U = value;
				break;							
			case "Percent by Weight":
				Data.PercentByWeight.U = value;
				break;
			case "Vapor Mole Fraction":
				Data.VaporMoleFraction.U = value;
				break;							
			case "Dry Air Mole Fraction":
				Data.DryMoleFraction.U = value;
				break;							
			case "Test Pressure": case "Pressure":
				Data.ChamberPressure.U = value;
				break;
			case "Dry Bulb Temperature": case "Test Temperature": case "Temperature":
				Data.ChamberTemperature.U = value;
				break;
			
			}
			
	}
	/// <summary>
	/// Single keeps the existing shared transducer uncertainty; Individual clears the flag and
	/// replaces it with a new empty Uncertainty, so switching back to Single starts from an empty
	/// shared part. Any other string throws ArgumentException and leaves Data unchanged.
	/// </summary>
	public void SetPressureTransducerConfiguration(string config) {
		
		switch (config) {
		case "Single Pressure Transducer":
			Data.UseCommonPressureTransducer = true;
			break;
		case "Individual Pressure Transducers":
			Data.UseCommonPressureTransducer = false;
			Data.CommonPressureTransducer = new Uncertainty();
			break;
		default:
			throw new System.ArgumentException("Invalid Pressure Transducer Configuration");
		}
	}
	/// <summary>
	/// Same rules as the pressure transducer version, for the shared temperature probe.
	/// </summary>
	public void SetTemperatureProbeConfiguration(string config) {
		
		switch (config) {
		case "Single Temperature Probe":
			Data.UseCommonTemperatureProbe = true;
			break;
		case "Individual Temperature Probes":
			Data.UseCommonTemperatureProbe = false;
			Data.CommonTemperatureProbe = new Uncertainty();
			break;
		default:
			throw new System.ArgumentException("Invalid Temperature Probe Configuration");
		}
	}
	/// <summary>
	/// Passes 1 as Ns, which only the saturation-known paths of the generator modes use.
	/// </summary>
	public HumidityEngine CreateHumidityEngine(double value1,double value2,double value3,double value4) {
		return CreateHumidityEngine(value1, value2, value3, value4, 1);
	}
	/// <summary>
	/// Builds an engine from four inputs whose meaning follows the known-name slots: Normal reads
	/// value2 as the known, value3 test temperature and value4 test pressure, ignoring value1; Two
	/// Temperature reads value1 known, value2 saturation pressure, value3 test temperature, value4
	/// test pressure; Two Pressure reads value1 known, value2 saturation temperature, value3 test
	/// pressure, value4 test temperature. An unmapped mode or known throws System.Exception. On an
	/// invalid engine, UserItem is set to the slot index of the input blamed.
	/// </summary>
	public HumidityEngine CreateHumidityEngine(double value1,double value2,double value3,double value4, double Ns) {
		HumidityEngine engine;
		Temperature Tsat, Ttest;
		Pressure Psat, Ptest;
		string text, mess;
		Temperature dewPoint;
		Enthalpy enthalpy;
		Pressure vaporPressure;
		Density absoluteHumidity, dryAirDensity, moistAirDensity;
		Temperature knownTemperature;
		Temperature givenDewPoint, givenFrostPoint;
		Enthalpy givenEnthalpy;
		Pressure givenVaporPressure;
		Density givenAbsoluteHumidity, givenDryAirDensity, givenMoistAirDensity;
		
		// Tsat and Psat stay null unless the mode creates them, and each is only checked in
		// branches that assign it; Ttest needs no default because every mode assigns it and the
		// default case throws.
		engine = null;
		Tsat = null;
		Ptest = null;
		Psat = null;
		text = "";
		mess = "";
		switch (Configuration.Mode) {
		case "Normal":
			// Normal mode wraps test temperature and pressure in the configured units even for
			// knowns passed as raw numbers, such as %RH.
			Ttest = new Temperature(value3, GetTemperatureUnit());
			Ptest = new Pressure(value4, GetPressureUnit());
			switch (Configuration.Known) {
			case "%RH":
				engine = HumidityEngine.CreateGivenRelativeHumidity(value2, Ttest, Ptest);
				break;
			case "Dew Point":
				dewPoint = new Temperature(value2, GetTemperatureUnit());
				engine = HumidityEngine.CreateGivenDewPoint(dewPoint, Ttest, Ptest);
				break;
			case "Frost Point":
				knownTemperature = new Temperature(value2, GetTemperatureUnit());
				engine = HumidityEngine.CreateGivenFrostPoint(knownTemperature, Ttest, Ptest);
				break;
			case "PPMv":
				engine = HumidityEngine.CreateGivenPPMv(value2, Ttest, Ptest);
				break;
			case "PPMw":
				engine = HumidityEngine.CreateGivenPPMw(value2, Ttest, Ptest);
				break;
			case "Grains/lb":
				engine = HumidityEngine.CreateGivenGrainsPerPound(value2, Ttest, Ptest);
				break;
			case "Enthalpy":
				enthalpy = new Enthalpy(value2, GetEnthalpyUnit());
				engine = HumidityEngine.CreateGivenEnthalpy(enthalpy, Ttest, Ptest);
				break;
			// The known vapor pressure uses the vapor pressure unit, not the general pressure
			// unit.
			case "SVP@Td":
				vaporPressure = new Pressure(value2, GetVaporPressureUnit());
				engine = HumidityEngine.CreateGivenDewFrostIdealVaporPresure(vaporPressure, Ttest, Ptest);
				break;
			case "Specific Humidity":

				engine = HumidityEngine.CreateGivenSpecifcHumidity(value2, Ttest, Ptest);
				break;
			case "Absolute Humidity":
				absoluteHumidity = new Density(value2, GetDensityUnit());
				engine = HumidityEngine.CreateGivenAbsoluteHumidity(absoluteHumidity, Ttest, Ptest);
				break;
			case "Dry Air Density":
				dryAirDensity = new Density(value2, GetDensityUnit());
				engine = HumidityEngine.CreateGivenDryAirDensity(dryAirDensity, Ttest, Ptest);
				break;
			case "Moist Air Density":
				moistAirDensity = new Density(value2, GetDensityUnit());
				engine = HumidityEngine.CreateGivenMoistAirDensity(moistAirDensity, Ttest, Ptest);
				break;
			case "Wet Bulb Temperature":
				knownTemperature = new Temperature(value2, GetTemperatureUnit());
				engine = HumidityEngine.CreateGivenWetBulbTemperature(knownTemperature, Ttest, Ptest);
				break;
			case "Mixing Ratio by Volume":
				engine = HumidityEngine.CreateGivenMixingRatioByVolume(value2, Ttest, Ptest);
				break;
			case "Mixing Ratio by Weight":
				engine = HumidityEngine.CreateGivenMixingRatioByWeight(value2, Ttest, Ptest);
				break;
			case "Percent by Volume":
				engine = HumidityEngine.CreateGivenPercentByVolume(value2, Ttest, Ptest);
				break;
			case "Percent by Weight":
				engine = HumidityEngine.CreateGivenPercentByWeight(value2, Ttest, Ptest);
				break;
			case "Vapor Mole Fraction":
				engine = HumidityEngine.CreateGivenVaporMoleFraction(value2, Ttest, Ptest);
				break;
			case "Dry Air Mole Fraction":
				engine = HumidityEngine.CreateGivenDryAirMoleFraction(value2, Ttest, Ptest);
				break;
			// Saturation Temperature and Saturation Pressure have no case here, so they are not
			// accepted as knowns in Normal mode.
			default:
				throw new System.Exception("Known Items: Invalid Known Encountered for Normal Mode.");
			}
			
			// IsValid fills text with the engine's reason. Inputs are then checked pressure first,
			// then temperature; the first invalid one replaces the reason and becomes UserItem,
			// and only when both pass is the reason put on the known. Example: a failing pressure
			// gives "The given Pressure resulted in a " followed by the pressure's message, with
			// UserItem 3, matching slot 3 "Pressure".
			if (!engine.IsValid(ref text)) {
				if (!(Ptest.IsValid(ref mess))) {
					text = "Pressure resulted in a " + mess;
					engine.UserItem = 3;
				} else if (Ttest.IsValid(ref mess) == false) {
					text = "Temperature resulted in a " + mess;
					engine.UserItem = 2;
				} else {
					text = GetKnownName(1) + " resulted in a " + text;
					engine.UserItem = 1;
				}
				engine.SetInvalid("The given " + text);
			}
			break;
		case "Two Temperature":
			// Psat uses the general pressure unit, like Ptest. Passing (Pressure, Temperature,
			// Pressure) after the known selects the two-temperature overload of each CreateGiven
			// method.
			Psat = new Pressure(value2, GetPressureUnit());
			Ttest = new Temperature(value3, GetTemperatureUnit());
			Ptest = new Pressure(value4, GetPressureUnit());

			switch (Configuration.Known) {
			case "%RH":
				engine = HumidityEngine.CreateGivenRelativeHumidity(value1, Psat, Ttest, Ptest);
				break;
			case "Dew Point":
				givenDewPoint = new Temperature(value1, GetTemperatureUnit());
				engine = HumidityEngine.CreateGivenDewPoint(givenDewPoint, Psat, Ttest, Ptest);
				break;
			case "Frost Point":
				givenFrostPoint = new Temperature(value1, GetTemperatureUnit());
				engine = HumidityEngine.CreateGivenFrostPoint(givenFrostPoint, Psat, Ttest, Ptest);
				break;
			case "PPMv":
				engine = HumidityEngine.CreateGivenPPMv(value1, Psat, Ttest, Ptest);
				break;
			case "PPMw":
				engine = HumidityEngine.CreateGivenPPMw(value1, Psat, Ttest, Ptest);
				break;
			case "Grains/lb":
				engine = HumidityEngine.CreateGivenGrainsPerPound(value1, Psat, Ttest, Ptest);
				break;
			case "Enthalpy":
				givenEnthalpy = new Enthalpy(value1, GetEnthalpyUnit());
				engine = HumidityEngine.CreateGivenEnthalpy(givenEnthalpy, Psat, Ttest, Ptest);
				break;
			case "SVP@Td":
				givenVaporPressure = new Pressure(value1, GetVaporPressureUnit());
				engine = HumidityEngine.CreateGivenDewFrostIdealVaporPresure(givenVaporPressure, Psat, Ttest, Ptest);
				break;
			case "Specific Humidity":
				engine = HumidityEngine.CreateGivenSpecifcHumidity(value1, Psat, Ttest, Ptest);
				break;
			case "Absolute Humidity":
				givenAbsoluteHumidity = new Density(value1, GetDensityUnit());
				engine = HumidityEngine.CreateGivenAbsoluteHumidity(givenAbsoluteHumidity, Psat, Ttest, Ptest);
				break;
			case "Dry Air Density":
				givenDryAirDensity = new Density(value1, GetDensityUnit());
				engine = HumidityEngine.CreateGivenDryAirDensity(givenDryAirDensity, Psat, Ttest, Ptest);
				break;
			case "Moist Air Density":
				givenMoistAirDensity = new Density(value1, GetDensityUnit());
				engine = HumidityEngine.CreateGivenMoistAirDensity(givenMoistAirDensity, Psat, Ttest, Ptest);
				break;
			// With saturation temperature as the known, all four state values are given directly,
			// and Ns is passed through.
			case "Saturation Temperature":
				Tsat = new Temperature(value1, GetTemperatureUnit());
				engine = HumidityEngine.CreateGivenTwoTemperatureTwoPressure(Tsat, Psat, Ttest, Ptest, Ns);
				break;
			case "Mixing Ratio by Volume":
				engine = HumidityEngine.CreateGivenMixingRatioByVolume(value1, Psat, Ttest, Ptest);
				break;
			case "Mixing Ratio by Weight":
				engine = HumidityEngine.CreateGivenMixingRatioByWeight(value1, Psat, Ttest, Ptest);
				break;
			case "Percent by Volume":
				engine = HumidityEngine.CreateGivenPercentByVolume(value1, Psat, Ttest, Ptest);
				break;
			case "Percent by Weight":
				engine = HumidityEngine.CreateGivenPercentByWeight(value1, Psat, Ttest, Ptest);
				break;
			case "Vapor Mole Fraction":
				engine = HumidityEngine.CreateGivenVaporMoleFraction(value1, Psat, Ttest, Ptest);
				break;
			case "Dry Air Mole Fraction":
				engine = HumidityEngine.CreateGivenDryAirMoleFraction(value1, Psat, Ttest, Ptest);
				break;
			default:
				throw new System.Exception("Known Items: Invalid Known Encountered for Two Temperature Mode.");
			}
			// Check order is test pressure, test temperature, saturation pressure, then the known;
			// UserItem values 3, 2, 1, 0 match the slots SetMode assigns in this mode.
			if (!engine.IsValid(ref text)) {
				if (!(Ptest.IsValid(ref mess))) {
					text = "Test Pressure resulted in a " + mess;
					engine.UserItem = 3;
				} else if (Ttest.IsValid(ref mess) == false) {
					text = "Test Temperature resulted in a " + mess;
					engine.UserItem = 2;
				} else if (Psat.IsValid(ref mess) == false) {
					text = "Saturation Pressure resulted in a " + mess;
					engine.UserItem = 1;
				} else {
					text = GetKnownName(0) + " resulted in a " + text;
					engine.UserItem = 0;
				}
				engine.SetInvalid("The given " + text);
			}
			break;
		case "Two Pressure":
			// value3 is test pressure and value4 test temperature here, the reverse of Two
			// Temperature, matching slots 2 and 3 set by SetMode; the (Temperature, Pressure,
			// Temperature) order after the known selects the two-pressure overloads.
			Tsat = new Temperature(value2, GetTemperatureUnit());
			Ptest = new Pressure(value3, GetPressureUnit());
			Ttest = new Temperature(value4, GetTemperatureUnit());

			switch (Configuration.Known) {
			case "%RH":
				engine = HumidityEngine.CreateGivenRelativeHumidity(value1, Tsat, Ptest, Ttest);
				break;
			case "Dew Point":
				givenDewPoint = new Temperature(value1, GetTemperatureUnit());
				engine = HumidityEngine.CreateGivenDewPoint(givenDewPoint, Tsat, Ptest, Ttest);
				break;
			case "Frost Point":
				givenFrostPoint = new Temperature(value1, GetTemperatureUnit());
				engine = HumidityEngine.CreateGivenFrostPoint(givenFrostPoint, Tsat, Ptest, Ttest);
				break;
			case "PPMv":
				engine = HumidityEngine.CreateGivenPPMv(value1, Tsat, Ptest, Ttest);
				break;
			case "PPMw":
				engine = HumidityEngine.CreateGivenPPMw(value1, Tsat, Ptest, Ttest);
				break;
			case "Grains/lb":
				engine = HumidityEngine.CreateGivenGrainsPerPound(value1, Tsat, Ptest, Ttest);
				break;
			case "Enthalpy":
				givenEnthalpy = new Enthalpy(value1, GetEnthalpyUnit());
				engine = HumidityEngine.CreateGivenEnthalpy(givenEnthalpy, Tsat, Ptest, Ttest);
				break;
			case "SVP@Td":
				givenVaporPressure = new Pressure(value1, GetVaporPressureUnit());
				engine = HumidityEngine.CreateGivenDewFrostIdealVaporPresure(givenVaporPressure, Tsat, Ptest, Ttest);
				break;
			case "Specific Humidity":
				engine = HumidityEngine.CreateGivenSpecifcHumidity(value1, Tsat, Ptest, Ttest);
				break;
			case "Absolute Humidity":
				givenAbsoluteHumidity = new Density(value1, GetDensityUnit());
				engine = HumidityEngine.CreateGivenAbsoluteHumidity(givenAbsoluteHumidity, Tsat, Ptest, Ttest);
				break;
			case "Dry Air Density":
				givenDryAirDensity = new Density(value1, GetDensityUnit());
				engine = HumidityEngine.CreateGivenDryAirDensity(givenDryAirDensity, Tsat, Ptest, Ttest);
				break;
			case "Moist Air Density":
				givenMoistAirDensity = new Density(value1, GetDensityUnit());
				engine = HumidityEngine.CreateGivenMoistAirDensity(givenMoistAirDensity, Tsat, Ptest, Ttest);
				break;
			// The known saturation pressure completes Tsat, Psat, Ttest and Ptest, so the same
			// four-value constructor as the Two Temperature saturation case is used.
			case "Saturation Pressure":
				Psat = new Pressure(value1, GetPressureUnit());
				engine = HumidityEngine.CreateGivenTwoTemperatureTwoPressure(Tsat, Psat, Ttest, Ptest, Ns);
				break;
			
			case "Mixing Ratio by Volume":
				engine = HumidityEngine.CreateGivenMixingRatioByVolume(value1, Tsat, Ptest, Ttest);
				break;
			case "Mixing Ratio by Weight":
				engine = HumidityEngine.CreateGivenMixingRatioByWeight(value1, Tsat, Ptest, Ttest);
				break;
			case "Percent by Volume":
				engine = HumidityEngine.CreateGivenPercentByVolume(value1, Tsat, Ptest, Ttest);
				break;
			case "Percent by Weight":
				engine = HumidityEngine.CreateGivenPercentByWeight(value1, Tsat, Ptest, Ttest);
				break;
			case "Vapor Mole Fraction":
				engine = HumidityEngine.CreateGivenVaporMoleFraction(value1, Tsat, Ptest, Ttest);
				break;
			case "Dry Air Mole Fraction":
				engine = HumidityEngine.CreateGivenDryAirMoleFraction(value1, Tsat, Ptest, Ttest);
				break;
			default:
				throw new System.Exception("Known Items: Invalid Known Encountered for Two Pressure Mode.");
			}
			// Test temperature is checked first here, then test pressure, then saturation
			// temperature; UserItem 3, 2, 1, 0 again equals the slot of the blamed input.
			if (!engine.IsValid(ref text)) {
				if (!(Ttest.IsValid(ref mess))) {
					text = "Test Temperature resulted in a " + mess;
					engine.UserItem = 3;
				} else if (Ptest.IsValid(ref mess) == false) {
					text = "Test Pressure resulted in a " + mess;
					engine.UserItem = 2;
				} else if (Tsat.IsValid(ref mess) == false) {
					text = "Saturation Temperature resulted in a " + mess;
					engine.UserItem = 1;
				} else {
					text = GetKnownName(0) + " resulted in a " + text;
					engine.UserItem = 0;
				}
				engine.SetInvalid("The given " + text);
			}
			break;
		default:
			throw new System.Exception("Known Items: Invalid Mode Encountered.");
		}
		return engine;
	}
	/// <summary>
	/// Reads one named result from a built engine: the engine's object for that quantity is
	/// returned through item so the caller can keep it, and the number is converted into the
	/// configured unit where the quantity has one. Names that only exist as inputs, such as
	/// "Temperature" or "Test Pressure", have no case and throw ArgumentException, as does any
	/// other unmapped name.
	/// </summary>
	public double CalculateHumidityValue(string what, HumidityEngine engine, ref HumidityObject item) {
		double value;
		Pressure p = null;
		Density d = null;
		SaturationVaporPressure ve;
		SaturationVaporPressure se;
		SaturationVaporPressure vi1;
		RelativeHumidity r;
		Temperature ftp;
		Temperature dp;
		PartsPerMillionByVolume ppmv;
		PartsPerMillionByWeight ppmw;
		GrainsPerPound g;
		Enthalpy h;
		SpecificHumidity sh;
		AbsoluteHumidity ah1;
		Density da;
		DryAirDensity dad;
		MoistAirDensity mad;
		Temperature ts;
		Pressure ps;
		WetBulbTemperature wb;
		MixingRatioByVolume mvr;
		MixingRatioByWeight mwr;
		PercentByVolume pbv;
		PercentByWeight pwf;
		VaporMoleFraction vmf;
		DryAirMoleFraction dmf;
		
		switch (what) {
		case "%RH":
			
			r = engine.GetPercentRelativeHumidity();
			item = r;

			value = r.Value();
			break;

		case "Frost Point":
			ftp = engine.GetTf();
			item = ftp;
			
			value = ftp.Value(GetTemperatureUnit());
			break;
		case "Dew Point":
			
			dp = engine.GetTd();
			item = dp;
			value = dp.Value(GetTemperatureUnit());
			break;
		case "PPMv":
			ppmv = engine.GetPPMv();
			item = ppmv;
			value = ppmv.Value();
			break;							
		case "PPMw":
			ppmw = engine.GetPPMw();
			item = ppmw;
			
			value = ppmw.Value();
			break;
		case "Grains/lb":
			g = engine.GetGrainsPerPound();
			item = g;
			value = g.Value();
			break;
		case "Enthalpy":
			h = engine.GetEnthalpy();
			item = h;
			value = h.Value(GetEnthalpyUnit());
			break;
		// For the SVP quantities item receives the ideal vapor pressure as a Pressure, while for
		// the F@ enhancement factors it receives the SaturationVaporPressure object itself.
		case "SVP@Tt":
			ve = engine.GetTestVaporPressure();
			p = ve.IdealVaporPressure();
			item = p;
			
			value = p.Value(GetVaporPressureUnit());
			break;
		case "SVP@Td":
			// The frost-point vapor pressure is used unless it reports invalid or the known is the
			// dew point, in which case the dew-point one is used; F@Td,Pt makes the same choice,
			// so both report the same phase.
			vi1 = engine.GetFrostVaporPressure();
			if (vi1.IsValid() == false || Configuration.Known == "Dew Point") {
				vi1 = engine.GetDewVaporPressure();
			}
			p = vi1.IdealVaporPressure();
			item = p;
			value = p.Value(GetVaporPressureUnit());
			break;
		case "SVP@Ts":
			se = engine.GetSaturatorVaporPressure();
			p = se.IdealVaporPressure();
			item = p;
			
			value = p.Value(GetVaporPressureUnit());
			break;

		case "F@Tt,Pt":
			ve = engine.GetTestVaporPressure();
			item = ve;
			value = ve.EnhancementFactor();
			break;
		case "F@Td,Pt":
			vi1 = engine.GetFrostVaporPressure();
			if (vi1.IsValid() == false || Configuration.Known == "Dew Point") {
				vi1 = engine.GetDewVaporPressure();
			}
			item = vi1;
			value = vi1.EnhancementFactor();
			break;
		case "F@Ts,Ps":
			se = engine.GetSaturatorVaporPressure();
			item = se;	
			value = se.EnhancementFactor();
			break;
		case "Specific Humidity":
			sh = engine.GetSpecificHumidity();
			item = sh;
			value = sh.Value();
			break;
		case "Absolute Humidity":
			ah1 = engine.GetAbsoluteHumidity();
			// AbsoluteHumidity.Value returns a Density, which item holds and which is then
			// converted to the density unit.
			da = ah1.Value();
			item = da;
			
			value = da.Value(GetDensityUnit());
			break;
		case "Dry Air Density":
			dad = engine.GetDryAirDensity();
			d = dad.Value();
			item = d;
			
			value = d.Value(GetDensityUnit());
			break;
		case "Moist Air Density":
			mad = engine.GetMoistAirDensity();
			d = mad.Value();
			item = d;
			
			value = d.Value(GetDensityUnit());
			break;
		case "Saturation Temperature":
			ts = engine.GetTs();
			item = ts;
			
			value = ts.Value(GetTemperatureUnit());
			break;
		case "Saturation Pressure":
			ps = engine.GetPs();
			item = ps;
			
			value = ps.Value(GetPressureUnit());
			break;
		
		case "Wet Bulb Temperature":
			wb = engine.GetWetBulbTemperature();
			item = wb;
			
			// The wet-bulb object yields a Temperature that is converted to the temperature unit,
			// while item holds the WetBulbTemperature object.
			value = wb.Value().Value(GetTemperatureUnit());					
			break;
		case "Mixing Ratio by Volume":
			mvr = engine.GetMixingRatioByVolume();
			item = mvr;
			value = mvr.Value();
			break;
		case "Mixing Ratio by Weight":
			mwr = engine.GetMixingRatioByWeight();
			item = mwr;
			value = mwr.Value();
			break;
		case "Percent by Volume":
			pbv = engine.GetPercentByVolume();
			item = pbv;
			value = pbv.Value();
			break;
		case "Percent by Weight":
			pwf = engine.GetPercentByWeight();
			item = pwf;
			value = pwf.Value();
			break;
		case "Vapor Mole Fraction":
			vmf = engine.GetVaporMoleFraction();
			item = vmf;
			value = vmf.Value();
			break;
		case "Dry Air Mole Fraction":
			dmf = engine.GetDryAirMoleFraction();
			item = dmf;
			value = dmf.Value();
			break;
		default:
			throw new System.ArgumentException("Undefined Humidity Type");
		}
		return value;
	}

	/// <summary>
	/// Estimates the derivative of quantity what with respect to input value[index], where value
	/// holds the five CreateHumidityEngine arguments with value[4] as Ns, so index runs 0 to 4 and
	/// value needs at least five entries. Only t[index] is ever nonzero, so only that input moves.
	/// Each attempt builds a Richardson table of central differences with steps shrinking by 1.4
	/// and keeps the entry with the smallest change from its neighbours. The absolute value of that
	/// entry is returned, so the derivative's sign is not kept.
	/// </summary>
	public double CalculateHumidityDerivative(System.Collections.Generic.List<double> value, double offset, int index, string what) {
		const int tLen = 4;
		int n = 10;
		int attempts = 0;
		HumidityObject item = null;
		HumidityEngine engine;
		double[] t = new double[tLen + 1];
		double Δ1, Δ2;
		double[,] R;
		double x1, x2, x3;
		int m;
		double c;
		double Est;
		
		// This analysis based upon:
		// Numerical Derivation by Richardson Extrapolation
		// IEEE SIGNAL PROCESSING MAGAZINE [24] JULY 2003
		
		offset = value[index] / offset > 10000 ? value[index] / 2 : offset;
		// Before this, offset becomes value[index]/2 whenever value[index]/offset exceeds 10000:
		// value 101325 with offset 1 gives a ratio of 101325, so the first step is 50662.5, while
		// value 25 with offset 0.01 gives 2500 and keeps 0.01. Est starting at MaxValue lets the
		// first finite error estimate be accepted.
		Est = double.MaxValue;
		// Δ2 stays NaN until an estimate is accepted, and is returned as NaN if every error
		// estimate is NaN, since NaN never compares below Est.
		Δ2 = double.NaN;
		
		// Up to six attempts (attempts 0 to 5); each failed attempt multiplies the starting step
		// by 10 and adds 15 columns, so n runs 10, 25, 40, 55, 70, 85 and an attempt costs 2n
		// engine builds. Est and Δ2 carry over, so the best estimate from any attempt is returned.
		do {
			// The table is reallocated each attempt because n grows.
			R = new double[n, n];
			t[index] = offset;
			// Adding then subtracting makes t[index] the step as actually represented after
			// rounding, so the divisor uses the same h that moved the input.
			x1 = value[index] + t[index];
			t[index] = x1 - value[index];
			// The difference (f(x+h) − f(x−h)) / 2h over the two rebuilt engines forms the first
			// entry of row 0.
			engine = CreateHumidityEngine(value[0] + t[0], value[1] + t[1], value[2] + t[2], value[3] + t[3], value[4] + t[4]);
			x2 = CalculateHumidityValue(what, engine, ref item);
			
			engine = CreateHumidityEngine(value[0] - t[0], value[1] - t[1], value[2] - t[2], value[3] - t[3], value[4] - t[4]);
			x3 = CalculateHumidityValue(what, engine, ref item);
			
			R[0, 0] = (x2 - x3) / (2 * t[index]);
			for (int iter = 1; iter < n; iter++) {
				// Each column divides the step by 1.4; with n = 10 the last step is about
				// offset/20.66, since 1.4^9 ≈ 20.66.
				t[index] /= 1.4;
				
				engine = CreateHumidityEngine(value[0] + t[0], value[1] + t[1], value[2] + t[2], value[3] + t[3], value[4] + t[4]);
				x2 = CalculateHumidityValue(what, engine, ref item);
				
				engine = CreateHumidityEngine(value[0] - t[0], value[1] - t[1], value[2] - t[2], value[3] - t[3], value[4] - t[4]);
				x3 = CalculateHumidityValue(what, engine, ref item);
				
				R[0, iter] = (x2 - x3) / (2 * t[index]);
				// Richardson update for an error series in even powers of h: with step ratio 1.4
				// the factor for level m is 1.4^(2m), so for m = 1, R[1,iter] = (1.96·R[0,iter] −
				// R[0,iter−1]) / 0.96.
				c = 1.4 * 1.4;
				for (m = 1; m <= iter; m++) {
					R[m, iter] = (c * R[m - 1, iter] - R[m - 1, iter - 1]) / (c - 1);
					c *= 1.4 * 1.4;
					// The error estimate is the larger difference between the new entry and the
					// two entries it was built from.
					Δ1 = Math.Max(Math.Abs(R[m, iter] - R[m - 1, iter - 1]), Math.Abs(R[m, iter] - R[m - 1, iter]));
					if (Δ1 < Est) {
						// A zero entry is accepted only as the first estimate; once Δ2 holds a
						// value, zero entries are skipped however small their error estimate.
						if (R[m, iter] != 0 || double.IsNaN(Δ2)) {
							Est = Δ1;
							Δ2 = Math.Abs(R[m, iter]);
						}
					}
				}
			}
			// Stops when the best error estimate is at most 1e-7; otherwise the next attempt uses
			// a ten times larger step and a longer table.
			if (Est <= 0.0000001) {
				break;
			}
			offset *= 10;
			n += 15;
			attempts++;
			
		} while (attempts <= 5);
		return Δ2;
	}

	/// <summary>
	/// Same Richardson scheme as CalculateHumidityDerivative, but it uses the four-argument
	/// CreateHumidityEngine (so Ns is 1), t has four slots and index must be 0 or 1. t[0] is added
	/// to value[0] and value[2], t[1] to value[1] and value[3], so one step moves a pair of inputs
	/// together: in Two Pressure mode index 1 shifts saturation and test temperature, in Two
	/// Temperature mode saturation and test pressure. value needs at least four entries, and the
	/// result is again an absolute value.
	/// </summary>
	public double CalculateCombinedHumidityDerivative(System.Collections.Generic.List<double> value, double offset, int index, string what) {
	const int tLen = 3;
	int n = 10;
	int attempts = 0;
	HumidityObject item = null;
	HumidityEngine engine;
	double[] t = new double[tLen + 1];
	double Δ1, Δ2;
	double[,] R;
	double x1, x2, x3;
	int m;
	double c;
	double Est;
	
	// This analysis based upon:
	// Numerical Derivation by Richardson Extrapolation
	// IEEE SIGNAL PROCESSING MAGAZINE [24] JULY 2003
	
	offset = value[index] / offset > 10000 ? value[index] / 2 : offset;
	// Est and Δ2 start as in the single-input version, and the step chosen before them follows the
	// same 10000 ratio rule.
	Est = double.MaxValue;
	Δ2 = double.NaN;
		
		do {
			R = new double[n, n];
			t[index] = offset;
			x1 = value[index] + t[index];
			t[index] = x1 - value[index];
			// Slots pair as 0 with 2 and 1 with 3; the divisor 2·t[index] uses the single step
			// even though two inputs moved, so the result is the rate of change for a shift common
			// to both.
			engine = CreateHumidityEngine(value[0] + t[0], value[1] + t[1], value[2] + t[0], value[3] + t[1]);
			x2 = CalculateHumidityValue(what, engine, ref item);
			
			engine = CreateHumidityEngine(value[0] - t[0], value[1] - t[1], value[2] - t[0], value[3] - t[1]);
			x3 = CalculateHumidityValue(what, engine, ref item);
			
			R[0, 0] = (x2 - x3) / (2 * t[index]);
			for (int iter = 1; iter < n; iter++) {
				// Step shrink and table update match the single-input method, so both converge
				// under the same 1e-7 test.
				t[index] /= 1.4;
				
				engine = CreateHumidityEngine(value[0] + t[0], value[1] + t[1], value[2] + t[0], value[3] + t[1]);
				x2 = CalculateHumidityValue(what, engine, ref item);
				
				engine = CreateHumidityEngine(value[0] - t[0], value[1] - t[1], value[2] - t[0], value[3] - t[1]);
				x3 = CalculateHumidityValue(what, engine, ref item);
				
				R[0, iter] = (x2 - x3) / (2 * t[index]);
				c = 1.4 * 1.4;
				for (m = 1; m <= iter; m++) {
					R[m, iter] = (c * R[m - 1, iter] - R[m - 1, iter - 1]) / (c - 1);
					c *= 1.4 * 1.4;
					Δ1 = Math.Max(Math.Abs(R[m, iter] - R[m - 1, iter - 1]), Math.Abs(R[m, iter] - R[m - 1, iter]));
					if (Δ1 < Est) {
						if (R[m, iter] != 0 || double.IsNaN(Δ2)) {
							Est = Δ1;
							Δ2 = Math.Abs(R[m, iter]);
						}
					}
				}
			}
			// Same stopping rule and retry schedule as the single-input method: up to six attempts
			// with n growing by 15 each time.
			if (Est <= 0.0000001) {
				break;
			}
			offset *= 10;
			n += 15;
			attempts++;
			
		} while (attempts <= 5);
		return Δ2;
	}

	
}

}
