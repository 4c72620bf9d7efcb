/*
 * Density variant whose constructor and Set store the value only through StoreDensity, overriding
 * the base Set.
 */
namespace HumidityEngineLibrary
{
    public class DensitySpan : Density
    {
        public DensitySpan(double D, Unit unit)
        {
            Set(D, unit);
        }
        public override void Set(double D, Unit unit)
        {
            StoreDensity(D, unit);
        }
    }
}
