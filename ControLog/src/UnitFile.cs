/*
 * Holds default unit labels for temperature, pressure, density, enthalpy and flow rate.
 */
namespace ControLog
{
	public class UnitFile
	{
		public string TemperatureUnit = "°C";
		public string PressureUnit = "kPa";
		public string DensityUnit = "g/m^3";
		public string EnthalpyUnit = "J/g";
		public string FlowRateUnit = "l/m";
	}
}
