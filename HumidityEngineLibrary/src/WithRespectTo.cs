/*
 * Phase choice, water, ice or WMO, passed to saturation calculations.
 */
namespace HumidityEngineLibrary
{
    public enum WithRespectTo
    {
        water,
        ice,
        WMO,
    }
}
