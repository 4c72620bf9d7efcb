/*
 * Holds one assurance condition's entries as raw numbers, each paired with a free-text unit
 * string; every field starts empty or zero. The sample size is kept as a plain double plus unit,
 * unlike the TimeSpan used by AssuranceCondition.
 */
namespace ControLog
{
    /// <AssuranceConditionFormData>
    /// Used by AssuranceConditionForm to hold the data displayed in the form.
    /// </ AssuranceConditionFormData >
    public class AssuranceConditionFormData
    {
        public string           Device                      = "";
        public string           Item                        = "";
        public double           Tolerance                   = 0.0;
        public string           ToleranceUnit               = "";
        public double           StandardDeviation           = 0.0;
        public string           StandardDeviationUnit       = "";
        public double           SampleSize                  = 0.0;
        public string           SampleSizeUnit              = "";
    }
}
