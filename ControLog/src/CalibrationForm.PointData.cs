/*
 * Holds one calibration point's value, raw value and standard deviation, each starting as NaN
 * until assigned.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace ControLog
{
    public partial class CalibrationForm : WizardForm
    {
        private class PointData
        {
            #region Members

            /// <summary>
            /// NaN marks an unset value; test it with double.IsNaN, because NaN never equals
            /// anything, itself included.
            /// </summary>
            public double Value = Double.NaN;
            public double RawValue = Double.NaN;
            public double StdDev = Double.NaN;
            
            #endregion
        }
        
    }
}
