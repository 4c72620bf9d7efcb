/*
 * A plain settings holder for one uncertainty range. Its default pressure limits cover every
 * pressure, both uncertainty terms are switched on, and saturator efficiency starts at 1.0.
 */
using System.Collections.Generic;
using HumidityEngineLibrary;

namespace GeneratorInterfaceLibrary
{
    public class UncertaintyRange
    {
        public List<HumidityEngineLibrary.Uncertainty> Uncertainties = new List<Uncertainty>();
        public double MinPressure = double.NegativeInfinity;
        public double MaxPressure = double.PositiveInfinity;
        public bool ApplySaturationVaporPressureUncertainty = true;
        public bool ApplyEnhancementFactorUncertainty = true;
        public double SaturatorEfficiency = 1.0;
    }
}
