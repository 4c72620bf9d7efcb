/*
 * Takes one humidity measure, or a saturator state, together with a test temperature Tc and
 * pressure Pc, and reduces it to a single DewFrostPoint from which every other humidity unit is
 * rebuilt on request. Each static factory follows one sequence: a private constructor, storing of
 * the test and optional saturator conditions, phase selection in DetermineEquilibriumOver,
 * conversion of the input to a dew/frost point at Pc, and then Validate. The static phase setting
 * is shared by all instances and is read each time phases are chosen. The getters build new result
 * objects from the stored dew/frost point and Pc on every call. The saturator temperature and
 * pressure are worked out lazily when only one of them was supplied.
 */
using System;

namespace HumidityEngineLibrary
{
	/// <summary>
	/// This class is an algorithm class that takes two temperatures one pressure and returns a the moisture amount
	/// measured as a dew point. It also allows for a second temperature to be used as well as a second pressure.
	/// This is done in order to make possible the calculation of the gas streams coming off of a dew point generator.
	/// </summary>
	public class HumidityEngine:HumidityObject
	{
		/// <summary>
		/// Set to 0 here and in the constructor, and not read anywhere else in this class, so any
		/// meaning it carries belongs to callers.
		/// </summary>
		public int UserItem = 0; //User Options Only

		/// <summary>
		/// Static, so one SetPhase call changes phase selection for every engine created afterwards
		/// and for any later GetTs recalculation on engines that already exist. Until SetPhase is
		/// called it holds the enum's default member.
		/// </summary>
		private static WithRespectTo m_Phase;

		/// <summary>
		/// Filled only by Validate, so it is null until a factory has finished. It is the relative
		/// humidity of the test gas at Tc and Pc over the Tc phase.
		/// </summary>
		private RelativeHumidity m_RH;
		/// <summary>
		/// The single stored moisture state, always expressed at the test pressure Pc. Every getter
		/// derives its result from this value.
		/// </summary>
		private DewFrostPoint m_Tdf;
		/// <summary>
		/// Saturator temperature. Until a factory or GetTs gives it a real value, it holds the
		/// invalid placeholder set up in the constructor.
		/// </summary>
		private Temperature m_Ts;
		private Temperature m_Tc;
		/// <summary>
		/// Saturator pressure. It uses the same invalid placeholder as m_Ts, and GetPs fills it
		/// lazily.
		/// </summary>
		private Pressure m_Ps;
		private Pressure m_Pc;
		/// <summary>
		/// Equilibrium phases for the test and saturator temperatures, both chosen by
		/// DetermineEquilibriumOver. When the static phase matches no switch case, they keep their
		/// default enum value.
		/// </summary>
		private WithRespectTo m_TcPhase;
		private WithRespectTo m_TsPhase;

		/// <summary>
		/// Private, so instances come only from the factories. The saturator fields get invalid
		/// placeholders instead of null, which lets DetermineEquilibriumOver, GetTs and GetPs call
		/// IsValid on them without a null check. Tc, Pc and the dew/frost point stay null until a
		/// factory assigns them.
		/// </summary>
		private HumidityEngine()
		{
			m_Tdf = null;
			m_Pc = null;
			m_Tc = null;
			// Positive infinity plus SetInvalid marks the value as not supplied. Code tests this
			// with IsValid() and never compares the number itself.
			m_Ts = new Temperature(double.PositiveInfinity,Temperature.Unit.K);
			m_Ts.SetInvalid("Undefined Value.");
			m_Ps = new Pressure(double.PositiveInfinity,Pressure.Unit.Pa);
			m_Ps.SetInvalid("Undefined Value.");
			UserItem = 0;
		}

		/// <summary>
		/// Dew point at the test conditions only, with no saturator. Every factory below keeps the
		/// same order: store the conditions, choose the phases, convert to m_Tdf, then Validate.
		/// Validate and any phase-dependent conversion read m_TcPhase, so phase selection has to
		/// come before them.
		/// </summary>
		public static HumidityEngine CreateGivenDewPoint(Temperature Td,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			// Must run after m_Tc and any saturator value are stored. It dereferences m_Tc, and
			// for the ice and WMO settings it checks m_Ts.IsValid() to choose the saturator phase.
			e.DetermineEquilibriumOver();
			// DewFrostPoint is built as (temperature, pressure) here and as (pressure,
			// temperature) in the frost-point factories. That argument order is the only thing
			// that separates the two cases, so swapping it would turn a dew point into a frost
			// point.
			e.m_Tdf = new DewFrostPoint(Td,Pc);
			e.Validate();
			return e;
		}
		/// <summary>
		/// Overloads are told apart by parameter order: (value, Ps, Tc, Pc) supplies the saturator
		/// pressure, and (value, Ts, Pc, Tc) supplies the saturator temperature. Ps is only stored
		/// here. The dew point is still taken at Pc, and Ps matters only later, when GetTs derives
		/// Ts from it.
		/// </summary>
		public static HumidityEngine CreateGivenDewPoint(Temperature Td,Pressure Ps,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			e.m_Tdf = new DewFrostPoint(Td,Pc);
			e.Validate();
			return e;
		}
		/// <summary>
		/// The saturator temperature is stored before DetermineEquilibriumOver, so for the ice and
		/// WMO settings m_TsPhase follows Ts relative to the water triple point rather than
		/// defaulting to ice.
		/// </summary>
		public static HumidityEngine CreateGivenDewPoint(Temperature Td,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			e.m_Tdf = new DewFrostPoint(Td,Pc);
			e.Validate();
			return e;
		}
		/// <summary>
		/// The frost point is passed as the second DewFrostPoint argument, after Pc. This is the
		/// (pressure, temperature) form that marks the value as a frost point.
		/// </summary>
		public static HumidityEngine CreateGivenFrostPoint(Temperature Tf,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			e.m_Tdf = new DewFrostPoint(Pc,Tf);
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenFrostPoint(Temperature Tf,Pressure Ps,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			e.m_Tdf = new DewFrostPoint(Pc,Tf);
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenFrostPoint(Temperature Tf,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			e.m_Tdf = new DewFrostPoint(Pc,Tf);
			e.Validate();
			return e;
		}
		/// <summary>
		/// Parts per million by volume is wrapped at Pc and converted to a dew/frost point by the
		/// PartsPerMillionByVolume type. The ratio conversions further down (PPMw, grains, specific
		/// humidity, mixing ratios, percents, mole fractions) follow this pattern and take only Pc,
		/// not Tc.
		/// </summary>
		public static HumidityEngine CreateGivenPPMv(double PPMv,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			PartsPerMillionByVolume PPMvol = new PartsPerMillionByVolume(PPMv,Pc);
			e.m_Tdf = PPMvol.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPPMv(double PPMv,Pressure Ps,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			PartsPerMillionByVolume PPMvol = new PartsPerMillionByVolume(PPMv,Pc);
			e.m_Tdf = PPMvol.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPPMv(double PPMv,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			PartsPerMillionByVolume PPMvol = new PartsPerMillionByVolume(PPMv,Pc);
			e.m_Tdf = PPMvol.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPPMw(double PPMw,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			PartsPerMillionByWeight PPMwgt = new PartsPerMillionByWeight(PPMw,Pc);
			e.m_Tdf = PPMwgt.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPPMw(double PPMw,Pressure Ps,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			PartsPerMillionByWeight PPMwgt = new PartsPerMillionByWeight(PPMw,Pc);
			e.m_Tdf = PPMwgt.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPPMw(double PPMw,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			PartsPerMillionByWeight PPMwgt = new PartsPerMillionByWeight(PPMw,Pc);
			e.m_Tdf = PPMwgt.DewFrostPointValue();
			e.Validate();
			return e;
		}
		/// <summary>
		/// Relative humidity is defined against the saturation vapor pressure at Tc. That is why
		/// this family builds an SVP first and needs m_TcPhase, which DetermineEquilibriumOver has
		/// just set.
		/// </summary>
		public static HumidityEngine CreateGivenRelativeHumidity(double RH,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			// Built over m_TcPhase. With the ice setting and Tc below the triple point, the RH
			// input is therefore taken relative to ice and not water.
			SaturationVaporPressure SVP = new SaturationVaporPressure(Tc,Pc,e.m_TcPhase,SaturationVaporPressure.Type.eTc);
			RelativeHumidity RHum = new RelativeHumidity(RH,SVP);
			e.m_Tdf = RHum.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenRelativeHumidity(double RH,Pressure Ps,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			SaturationVaporPressure SVP = new SaturationVaporPressure(Tc,Pc,e.m_TcPhase,SaturationVaporPressure.Type.eTc);
			RelativeHumidity RHum = new RelativeHumidity(RH,SVP);
			e.m_Tdf = RHum.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenRelativeHumidity(double RH,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			SaturationVaporPressure SVP = new SaturationVaporPressure(Tc,Pc,e.m_TcPhase,SaturationVaporPressure.Type.eTc);
			RelativeHumidity RHum = new RelativeHumidity(RH,SVP);
			e.m_Tdf = RHum.DewFrostPointValue();
			e.Validate();
			return e;
		}
		/// <summary>
		/// Takes a vapor pressure with no pressure correction and turns it into a dew/frost point
		/// at Pc. It first inverts the value over ice, falls back to water if the ice result is
		/// invalid, then re-evaluates the saturation vapor pressure at that temperature with Pc
		/// supplied.
		/// </summary>
		public static HumidityEngine CreateGivenDewFrostIdealVaporPresure(Pressure idealSVP, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();

			SaturationVaporPressure SVP1;
			//Make sure the result is either a Td or a Tf
			string Mess = "";
			// Passing null in place of a pressure asks for the temperature from the vapor pressure
			// alone. The result is then recomputed with Pc below.
			SaturationVaporPressure SVP = new SaturationVaporPressure(idealSVP,null,WithRespectTo.ice,SaturationVaporPressure.Type.eTf);
			Temperature TA = SVP.TemperatureValue();
			// Mess only receives the validity message from IsValid. Nothing reads it afterwards.
			if(!TA.IsValid(ref Mess))
			{
				SaturationVaporPressure SVP2 = new SaturationVaporPressure(idealSVP,null,WithRespectTo.water,SaturationVaporPressure.Type.eTd);
				Temperature TB = SVP2.TemperatureValue();
				// The water temperature TB is fed back with Pc, so the stored vapor pressure
				// matches the temperature at the test pressure.
				SVP1 = new SaturationVaporPressure(TB,Pc,WithRespectTo.water,SaturationVaporPressure.Type.eTd);
			}
			else
			{
				SVP1 = new SaturationVaporPressure(TA,Pc,WithRespectTo.ice,SaturationVaporPressure.Type.eTf);
			}

			// The vapor pressure taken from SVP1 is the value at Pc, not the original idealSVP.
			// The stored dew/frost point therefore includes the Pc-dependent evaluation.
			e.m_Tdf = new DewFrostPoint(SVP1.VaporPressure(),Pc);
			e.Validate();
			return e;
		}
		/// <summary>
		/// Same ice-then-water inversion as the overload above. In addition it stores the saturator
		/// pressure for later GetTs and GetPs calls.
		/// </summary>
		public static HumidityEngine CreateGivenDewFrostIdealVaporPresure(Pressure idealSVP,Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();

			SaturationVaporPressure SVP1;
			//Make sure the result is either a Td or a Tf
			string Mess = "";
			SaturationVaporPressure SVP = new SaturationVaporPressure(idealSVP,null,WithRespectTo.ice,SaturationVaporPressure.Type.eTf);
			Temperature TA = SVP.TemperatureValue();
			if(!TA.IsValid(ref Mess))
			{
				SaturationVaporPressure SVP2 = new SaturationVaporPressure(idealSVP,null,WithRespectTo.water,SaturationVaporPressure.Type.eTd);
				Temperature TB = SVP2.TemperatureValue();
				SVP1 = new SaturationVaporPressure(TB,Pc,WithRespectTo.water,SaturationVaporPressure.Type.eTd);
			}
			else
			{
				SVP1 = new SaturationVaporPressure(TA,Pc,WithRespectTo.ice,SaturationVaporPressure.Type.eTf);
			}

			e.m_Tdf = new DewFrostPoint(SVP1.VaporPressure(),Pc);
			e.Validate();
			return e;
		}
		/// <summary>
		/// Same inversion as above. In addition it stores the saturator temperature, which
		/// DetermineEquilibriumOver uses for the saturator phase.
		/// </summary>
		public static HumidityEngine CreateGivenDewFrostIdealVaporPresure(Pressure idealSVP,Temperature Ts, Pressure Pc, Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();

			SaturationVaporPressure SVP1;
			//Make sure the result is either a Td or a Tf
			string Mess = "";
			SaturationVaporPressure SVP = new SaturationVaporPressure(idealSVP,null,WithRespectTo.ice,SaturationVaporPressure.Type.eTf);
			Temperature TA = SVP.TemperatureValue();
			if(!TA.IsValid(ref Mess))
			{
				SaturationVaporPressure SVP2 = new SaturationVaporPressure(idealSVP,null,WithRespectTo.water,SaturationVaporPressure.Type.eTd);
				Temperature TB = SVP2.TemperatureValue();
				SVP1 = new SaturationVaporPressure(TB,Pc,WithRespectTo.water,SaturationVaporPressure.Type.eTd);
			}
			else
			{
				SVP1 = new SaturationVaporPressure(TA,Pc,WithRespectTo.ice,SaturationVaporPressure.Type.eTf);
			}

			e.m_Tdf = new DewFrostPoint(SVP1.VaporPressure(),Pc);
			e.Validate();
			return e;
		}
		/// <summary>
		/// Grains per pound needs only the test pressure to become a dew/frost point. Tc takes part
		/// only through phase selection and Validate.
		/// </summary>
		public static HumidityEngine CreateGivenGrainsPerPound(double Grainslb,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			GrainsPerPound GrPerLb = new GrainsPerPound(Grainslb,Pc);
			e.m_Tdf = GrPerLb.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenGrainsPerPound(double Grainslb,Pressure Ps,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			GrainsPerPound GrPerLb = new GrainsPerPound(Grainslb,Pc);
			e.m_Tdf = GrPerLb.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenGrainsPerPound(double Grainslb,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			GrainsPerPound GrPerLb = new GrainsPerPound(Grainslb,Pc);
			e.m_Tdf = GrPerLb.DewFrostPointValue();
			e.Validate();
			return e;
		}
		/// <summary>
		/// The supplied Enthalpy is rewrapped with both Pc and Tc, since unlike the ratio measures
		/// it depends on the gas temperature too.
		/// </summary>
		public static HumidityEngine CreateGivenEnthalpy(Enthalpy enthalpy,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			Enthalpy En = new Enthalpy(enthalpy,Pc,Tc);
			e.m_Tdf = En.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenEnthalpy(Enthalpy enthalpy,Pressure Ps,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			Enthalpy En = new Enthalpy(enthalpy,Pc,Tc);
			e.m_Tdf = En.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenEnthalpy(Enthalpy enthalpy,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			Enthalpy En = new Enthalpy(enthalpy,Pc,Tc);
			e.m_Tdf = En.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenSpecifcHumidity(double SH,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			SpecificHumidity SpH = new SpecificHumidity(SH,Pc);
			e.m_Tdf = SpH.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenSpecifcHumidity(double SH,Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			SpecificHumidity SpH = new SpecificHumidity(SH,Pc);
			e.m_Tdf = SpH.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenSpecifcHumidity(double SH,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			SpecificHumidity SpH = new SpecificHumidity(SH,Pc);
			e.m_Tdf = SpH.DewFrostPointValue();
			e.Validate();
			return e;
		}
		/// <summary>
		/// Absolute humidity is a density, so its conversion needs both Pc and Tc, as the dry and
		/// moist air density factories below also do.
		/// </summary>
		public static HumidityEngine CreateGivenAbsoluteHumidity(Density AH,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			AbsoluteHumidity AbH = new AbsoluteHumidity(AH,Pc,Tc);
			e.m_Tdf = AbH.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenAbsoluteHumidity(Density AH,Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			AbsoluteHumidity AbH = new AbsoluteHumidity(AH,Pc,Tc);
			e.m_Tdf = AbH.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenAbsoluteHumidity(Density AH,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			AbsoluteHumidity AbH = new AbsoluteHumidity(AH,Pc,Tc);
			e.m_Tdf = AbH.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenDryAirDensity(Density DryAir,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			DryAirDensity ADa = new DryAirDensity(DryAir,Pc,Tc);
			e.m_Tdf = ADa.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenDryAirDensity(Density DryAir, Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			DryAirDensity ADa = new DryAirDensity(DryAir,Pc,Tc);
			e.m_Tdf = ADa.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenDryAirDensity(Density DryAir,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			DryAirDensity ADa = new DryAirDensity(DryAir,Pc,Tc);
			e.m_Tdf = ADa.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenMoistAirDensity(Density MoistAir,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			MoistAirDensity MA = new MoistAirDensity(MoistAir,Pc,Tc);
			e.m_Tdf = MA.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenMoistAirDensity(Density MoistAir, Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			MoistAirDensity MA = new MoistAirDensity(MoistAir,Pc,Tc);
			e.m_Tdf = MA.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenMoistAirDensity(Density MoistAir,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			MoistAirDensity MA = new MoistAirDensity(MoistAir,Pc,Tc);
			e.m_Tdf = MA.DewFrostPointValue();
			e.Validate();
			return e;
		}
		/// <summary>
		/// No saturator overloads exist for the wet bulb input. The conversion receives m_TcPhase,
		/// so it has to follow DetermineEquilibriumOver.
		/// </summary>
		public static HumidityEngine CreateGivenWetBulbTemperature(Temperature Tw,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			WetBulbTemperature WBT = new WetBulbTemperature(Tw,Pc,Tc,e.m_TcPhase);
			e.m_Tdf = WBT.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenMixingRatioByVolume(double Wvol, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			MixingRatioByVolume MRvol = new MixingRatioByVolume(Wvol,Pc);
			e.m_Tdf = MRvol.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenMixingRatioByVolume(double Wvol,Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			MixingRatioByVolume MRvol = new MixingRatioByVolume(Wvol,Pc);
			e.m_Tdf = MRvol.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenMixingRatioByVolume(double Wvol,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			MixingRatioByVolume MRvol = new MixingRatioByVolume(Wvol,Pc);
			e.m_Tdf = MRvol.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenMixingRatioByWeight(double Wwt,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			MixingRatioByWeight MRwgt = new MixingRatioByWeight(Wwt,Pc);
			e.m_Tdf = MRwgt.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenMixingRatioByWeight(double Wwt,Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			MixingRatioByWeight MRwgt = new MixingRatioByWeight(Wwt,Pc);
			e.m_Tdf = MRwgt.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenMixingRatioByWeight(double Wwt,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			MixingRatioByWeight MRwgt = new MixingRatioByWeight(Wwt,Pc);
			e.m_Tdf = MRwgt.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPercentByVolume(double byVol,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			PercentByVolume PBVol = new PercentByVolume(byVol,Pc);
			e.m_Tdf = PBVol.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPercentByVolume(double byVol,Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			PercentByVolume PBVol = new PercentByVolume(byVol,Pc);
			e.m_Tdf = PBVol.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPercentByVolume(double byVol,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			PercentByVolume PBVol = new PercentByVolume(byVol,Pc);
			e.m_Tdf = PBVol.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPercentByWeight(double byWeight,Temperature Tc,Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			PercentByWeight PBWgt = new PercentByWeight(byWeight,Pc);
			e.m_Tdf = PBWgt.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPercentByWeight(double byWeight,Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			PercentByWeight PBWgt = new PercentByWeight(byWeight,Pc);
			e.m_Tdf = PBWgt.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenPercentByWeight(double byWeight,Temperature Ts,Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			PercentByWeight PBWgt = new PercentByWeight(byWeight,Pc);
			e.m_Tdf = PBWgt.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenVaporMoleFraction(double Xv,Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			VaporMoleFraction VMF = new VaporMoleFraction(Xv,Pc);
			e.m_Tdf = VMF.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenVaporMoleFraction(double Xv, Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			VaporMoleFraction VMF = new VaporMoleFraction(Xv,Pc);
			e.m_Tdf = VMF.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenVaporMoleFraction(double Xv,Temperature Ts, Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			VaporMoleFraction VMF = new VaporMoleFraction(Xv,Pc);
			e.m_Tdf = VMF.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenDryAirMoleFraction(double Xa,Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.DetermineEquilibriumOver();
			DryAirMoleFraction DAMF = new DryAirMoleFraction(Xa,Pc);
			e.m_Tdf = DAMF.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenDryAirMoleFraction(double Xa, Pressure Ps, Temperature Tc, Pressure Pc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();
			DryAirMoleFraction DAMF = new DryAirMoleFraction(Xa,Pc);
			e.m_Tdf = DAMF.DewFrostPointValue();
			e.Validate();
			return e;
		}
		public static HumidityEngine CreateGivenDryAirMoleFraction(double Xa,Temperature Ts, Pressure Pc,Temperature Tc)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.DetermineEquilibriumOver();
			DryAirMoleFraction DAMF = new DryAirMoleFraction(Xa,Pc);
			e.m_Tdf = DAMF.DewFrostPointValue();
			e.Validate();
			return e;
		}
		/// <summary>
		/// Builds the state from a saturator instead of from a humidity value. It stores all four
		/// conditions, takes the saturation vapor pressure at Ts and Ps over the saturator phase,
		/// and carries it to the test pressure.
		/// </summary>
		public static HumidityEngine CreateGivenTwoTemperatureTwoPressure(Temperature Ts, Pressure Ps, Temperature Tc, Pressure Pc,double Ns)
		{
			HumidityEngine e = new HumidityEngine();
			e.m_Tc = Tc;
			e.m_Pc = Pc;
			e.m_Ts = Ts;
			e.m_Ps = Ps;
			e.DetermineEquilibriumOver();

			// Both Ts and Ps are valid here, so m_TsPhase has already been chosen from Ts. With
			// the ice setting and Ts at 253.15 K, this evaluates over ice.
			SaturationVaporPressure SVP = new SaturationVaporPressure(Ts,Ps,e.m_TsPhase,SaturationVaporPressure.Type.eTs);

			// Multiplies the saturator vapor pressure by Ns and by Pc over the saturator pressure
			// that SVP reports. For example, 1000 Pa at a 200 kPa saturator pressure, Ns 1 and Pc
			// 100 kPa gives 500 Pa, which is the vapor pressure of the same gas at the lower test
			// pressure.
			e.m_Tdf = new DewFrostPoint(SVP.VaporPressure() * Ns * (Pc / SVP.PressureValue()),Pc);
			e.Validate();

			return e;
		}
		/// <summary>
		/// Affects only engines created afterwards and later GetTs recalculations. Engines that
		/// already exist keep the phases they chose at construction.
		/// </summary>
		public static void SetPhase(WithRespectTo SelectedPhase)
		{
			m_Phase = SelectedPhase;
		}
		public static WithRespectTo GetPhase()
		{
			return m_Phase;
		}
		/// <summary>
		/// Returns the saturator phase as last set by DetermineEquilibriumOver. A first GetTs call
		/// can still change it.
		/// </summary>
		public WithRespectTo GetTsPhase()
		{
			return m_TsPhase;
		}
		public WithRespectTo GetTcPhase()
		{
			return m_TcPhase;
		}
		/// <summary>
		/// When the saturator temperature was not supplied but its pressure was, it is derived here
		/// and cached in m_Ts, so later calls skip the calculation. If neither was supplied, the
		/// invalid placeholder is returned.
		/// </summary>
		public Temperature GetTs()
		{
			// The check uses the cached field. Once filled, or if a factory supplied Ts, the code
			// below never runs again.
			if(!m_Ts.IsValid())
			{
				if(m_Ps.IsValid())
				{
					// Scales the test vapor pressure by Ps/Pc to get the vapor pressure at the
					// saturator. For example, 600 Pa at Pc 100 kPa with Ps 300 kPa gives 1800 Pa,
					// which is then inverted to the saturation temperature over m_TsPhase.
					SaturationVaporPressure Sat = new SaturationVaporPressure(m_Tdf.VaporPressure()*(m_Ps/m_Pc),m_Ps,m_TsPhase,SaturationVaporPressure.Type.eTs);
					m_Ts = Sat.TemperatureValue();
					// After Calculating the Saturator Temperature a problem could arise.
					// The saturator temp could be above the triple point when the phase check was below. When this is the case
					// then we need to test if Tc was below the triple point if so then redo the whole thing.  That is the phase check 
					// come up false for ice and the saturator temp was below the triple point but greater then zero. what we
					// do is redo everything because the two temps could possibly be on either side of the triple point and 
					// cause a problem with our calculations.
					if((default(WithRespectTo) != m_Phase) && m_Ts.IsAboveWaterTriplePoint())
					{
						// this must be so
						// because the general rule is that the ice phase is 
						// for temperatures below the triple point only
						SaturationVaporPressure Sat2 = new SaturationVaporPressure(m_Tdf.VaporPressure()*(m_Ps/m_Pc),m_Ps,WithRespectTo.water,SaturationVaporPressure.Type.eTs);
						// Recomputed over water with the same scaled vapor pressure. m_Ts is now
						// valid, so the phase pass that follows picks the saturator phase from
						// this new value instead of defaulting to ice.
						m_Ts = Sat2.TemperatureValue();
						// Redo everything again only because this is as close as is possible to the original (compile) calculations or close to it
						DetermineEquilibriumOver();
					}
				}
			}
			// May still be the invalid placeholder, and callers are expected to check IsValid()
			// before use.
			return m_Ts;
		}
		public Temperature GetTc()
		{
			return m_Tc;
		}
		/// <summary>
		/// Mirror of GetTs: when only the saturator temperature was given, the pressure is computed
		/// from the stored dew/frost point and cached in m_Ps. It does not call GetTs, so with
		/// neither saturator value supplied it returns the invalid placeholder.
		/// </summary>
		public Pressure GetPs()
		{
			if(!m_Ps.IsValid())
			{
				if(m_Ts.IsValid())
				{
					// Uses m_TsPhase, which DetermineEquilibriumOver chose from the supplied Ts.
					m_Ps = m_Tdf.SatPressure(m_Ts,m_TsPhase);
				}
			}
			return m_Ps;
		}
		public Pressure GetPc()
		{
			return m_Pc;
		}
		/// <summary>
		/// Passed straight through from the stored dew/frost point. Both this and
		/// GetFrostVaporPressure are available whichever form the input took.
		/// </summary>
		public SaturationVaporPressure GetDewVaporPressure()
		{
			return m_Tdf.DewVaporPressure();
		}
		public SaturationVaporPressure GetFrostVaporPressure()
		{
			return m_Tdf.FrostVaporPressure();
		}
		/// <summary>
		/// A new object on every call, evaluated at Tc and Pc over the test phase. It is the same
		/// saturation value that Validate uses to derive m_RH.
		/// </summary>
		public SaturationVaporPressure GetTestVaporPressure()
		{
			SaturationVaporPressure TstVapPres = new SaturationVaporPressure(GetTc(),GetPc(),m_TcPhase,SaturationVaporPressure.Type.eTc);
			return TstVapPres;
		}
		/// <summary>
		/// Arguments are evaluated left to right. GetTs runs first and may fill m_Ts from Ps, then
		/// GetPs may fill m_Ps from Ts, so either supplied saturator value is enough to produce a
		/// result.
		/// </summary>
		public SaturationVaporPressure GetSaturatorVaporPressure()
		{
			SaturationVaporPressure SatVapPres = new SaturationVaporPressure(GetTs(),GetPs(),m_TsPhase,SaturationVaporPressure.Type.eTs);
			return SatVapPres;
		}
		/// <summary>
		/// Delegates to the stored dew/frost point, which can report a dew point even when the
		/// input was a frost point.
		/// </summary>
		public Temperature GetTd()
		{
			return m_Tdf.DewPoint();
		}
		public Temperature GetTf()
		{
			return m_Tdf.FrostPoint();
		}
		/// <summary>
		/// This getter and the other unit getters below build a new result from m_Tdf and Pc on
		/// each call. Nothing is cached, so repeated calls repeat the conversion.
		/// </summary>
		public PartsPerMillionByVolume GetPPMv()
		{
			PartsPerMillionByVolume PPMvol = new PartsPerMillionByVolume(m_Tdf,GetPc());
			return PPMvol;
		}
		public PartsPerMillionByWeight GetPPMw()
		{
			PartsPerMillionByWeight PPMwgt = new PartsPerMillionByWeight(m_Tdf,GetPc());
			return PPMwgt;
		}
		/// <summary>
		/// Returns the instance built by Validate, not a fresh one. It reflects Tc and the Tc phase
		/// at construction time.
		/// </summary>
		public RelativeHumidity GetPercentRelativeHumidity()
		{
			return m_RH;
		}
		public GrainsPerPound GetGrainsPerPound()
		{
			GrainsPerPound GrPerLb = new GrainsPerPound(m_Tdf,GetPc());
			return GrPerLb;
		}
		/// <summary>
		/// Unlike the ratio getters, this one also passes Tc, as the absolute humidity, density and
		/// wet bulb getters do.
		/// </summary>
		public Enthalpy GetEnthalpy()
		{
			Enthalpy En = new Enthalpy(m_Tdf,GetPc(),GetTc());
			return En;
		}
		public SpecificHumidity GetSpecificHumidity()
		{
			SpecificHumidity SpH = new SpecificHumidity(m_Tdf,GetPc());
			return SpH;
		}
		public AbsoluteHumidity GetAbsoluteHumidity()
		{
			AbsoluteHumidity AbH = new AbsoluteHumidity(m_Tdf,GetPc(),GetTc());
			return AbH;
		}
		public DryAirDensity GetDryAirDensity()
		{
			DryAirDensity ADa = new DryAirDensity(m_Tdf,GetPc(),GetTc());
			return ADa;
		}
		public MoistAirDensity GetMoistAirDensity()
		{
			MoistAirDensity MA = new MoistAirDensity(m_Tdf,GetPc(),GetTc());
			return MA;
		}
		/// <summary>
		/// Also passes the test phase, which matches the wet bulb factory's conversion.
		/// </summary>
		public WetBulbTemperature GetWetBulbTemperature()
		{
			WetBulbTemperature WBT = new WetBulbTemperature(m_Tdf,GetPc(),GetTc(),m_TcPhase);
			return WBT;
		}
		public MixingRatioByVolume GetMixingRatioByVolume()
		{
			MixingRatioByVolume MRvol = new MixingRatioByVolume(m_Tdf,GetPc());
			return MRvol;
		}
		public MixingRatioByWeight GetMixingRatioByWeight()
		{
			MixingRatioByWeight MRwgt = new MixingRatioByWeight(m_Tdf,GetPc());
			return MRwgt;
		}
		public PercentByVolume GetPercentByVolume()
		{
			PercentByVolume PBVol = new PercentByVolume(m_Tdf,GetPc());
			return PBVol;
		}
		public PercentByWeight GetPercentByWeight()
		{
			PercentByWeight PBWgt = new PercentByWeight(m_Tdf,GetPc());
			return PBWgt;
		}
		public VaporMoleFraction GetVaporMoleFraction()
		{
			VaporMoleFraction VMF = new VaporMoleFraction(m_Tdf,GetPc());
			return VMF;
		}
		public DryAirMoleFraction GetDryAirMoleFraction()
		{
			DryAirMoleFraction DAMF = new DryAirMoleFraction(m_Tdf,GetPc());
			return DAMF;
		}
		/// <summary>
		/// Finishes every factory: it derives relative humidity at the test conditions and
		/// registers both the dew/frost point and the RH with the base class through AddPart. It
		/// must run after m_Tdf and m_TcPhase are set.
		/// </summary>
		private void Validate()
		{
			// Saturation vapor pressure at Tc and Pc over the test phase, used as the denominator
			// side of the relative humidity.
			SaturationVaporPressure SVPc = new SaturationVaporPressure(m_Tc,m_Pc,m_TcPhase,SaturationVaporPressure.Type.eTc);
			m_RH = new RelativeHumidity(m_Tdf,SVPc);
			// Dew point first, then RH. Each factory calls Validate once, so each part is added
			// once per engine.
			AddPart(m_Tdf); //add the dewpoint data
			AddPart(m_RH); //add the relative humidity data
		}
		/// <summary>
		/// Chooses the test and saturator phases from the static setting. water forces water for
		/// both. ice picks each phase from its temperature relative to the water triple point and
		/// uses ice for an unset saturator. WMO keeps the test phase on water but otherwise follows
		/// the ice rule for the saturator.
		/// </summary>
		private void DetermineEquilibriumOver()
		{
			switch(m_Phase)
			{
				case WithRespectTo.water:
					m_TcPhase = WithRespectTo.water;
					m_TsPhase = WithRespectTo.water;
					break;
				case WithRespectTo.ice:
					// For example, with Tc at 298.15 K, above the 273.16 K triple point, the test
					// phase becomes water even though the setting is ice.
					m_TcPhase = (m_Tc.IsAboveWaterTriplePoint ()) ? WithRespectTo.water : WithRespectTo.ice;
					if(m_Ts.IsValid())
						m_TsPhase = (m_Ts.IsAboveWaterTriplePoint()) ? WithRespectTo.water : WithRespectTo.ice;
					else
						m_TsPhase = WithRespectTo.ice;
					break;
				// The test phase stays water here even below the triple point. Only the saturator
				// phase depends on temperature.
				case WithRespectTo.WMO:
					m_TcPhase = WithRespectTo.water;
					if(m_Ts.IsValid())
						m_TsPhase = (m_Ts.IsAboveWaterTriplePoint()) ? WithRespectTo.water : WithRespectTo.ice;
					else
						m_TsPhase = WithRespectTo.ice;
					break;
				// Any other setting leaves both phase fields as they were. On a new engine that
				// means the enum's default value.
				default:
					break;
			}
		}
	}
}
