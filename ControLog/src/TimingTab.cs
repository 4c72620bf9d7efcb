/*
 * Shows a profile's live timing and assurance-condition status as an HTML table inside a log tab.
 * The tab is fixed as display-only. It never saves, backs up, timestamps, keeps history or reports
 * to the status bar. Update is the only way content arrives. It builds one table cell fragment per
 * valid assurance condition, lays these beside the phase, point and total time rows, and hands the
 * finished markup to SetLogBody as one entry.
 */
namespace ControLog
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using C1.Win.C1Chart;
    using C1.Win.C1Command;
    using C1.Win.C1SuperTooltip;

    /// <summary>
    /// A log tab whose body is rewritten from a ProfileTab snapshot rather than appended line by
    /// line.
    /// </summary>
    public class TimingTab : LogTab
    {
        /// <summary>
        /// The flags are written through base so the base setters actually run; the overrides below
        /// ignore writes, so these false values stay fixed afterwards.
        /// </summary>
        public TimingTab(C1DockingTab tabGroup, C1DockingTabPage page, C1SuperLabel log) : base(tabGroup, page, log)
        {
            base.SaveToBackupFile = false;
            base.KeepHistory = false;
            base.ApplyTimeStamp = false;
            base.DisplayInStatusBar = false;
        }

        /// <summary>
        /// Always false, so the content is never reported as needing a save.
        /// </summary>
        public override bool DataNeedsToBeSaved { get { return false; } }

        public override bool SaveToBackupFile
        {
            get { return base.SaveToBackupFile; }
            // Ignores writes so callers cannot turn backup saving back on after construction.
            set { }
        }

        public override bool DisplayInStatusBar
        {
            get { return base.DisplayInStatusBar; }
            // Ignores writes; the value set by the constructor stays in place.
            set { }
        }

        public override bool ApplyTimeStamp
        {
            get { return base.ApplyTimeStamp; }
            // Ignores writes; timing snapshots are never timestamped.
            set { }
        }

        public override bool KeepHistory
        {
            get { return base.KeepHistory; }
            // Ignores writes; history stays off.
            set { }
        }

        /// <summary>
        /// Left empty: the body is a single table rebuilt on each Update, so there is nothing to
        /// scroll to.
        /// </summary>
        public override void ScrollToEnd()
        {
        }

        /// <summary>
        /// Builds the whole body from the profile's current state. Assurance cells are built first
        /// because they are appended onto the time rows later.
        /// </summary>
        public void Update(ProfileTab profile)
        {
            List<AssuranceCondition> ACs = profile.AssuranceConditions;
            // Header cells for the assurance columns, appended after the five time-header cells;
            // stays empty when the profile has no assurance conditions.
            string ACLabels = "";
            // One 12-cell fragment per valid condition, in list order. Invalid conditions are
            // skipped, so this can be shorter than ACs or empty while the headers still appear.
            List<string> ACInfo = new List<string>();
            if (ACs.Count > 0)
            {
                // Twelve header cells alternate a spacer with a column title: condition, actual,
                // min, max, std dev and std dev limit. Each fragment below follows the same
                // layout.
                ACLabels += ("<td >&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</td>");
                ACLabels += ("<td align=\"center\"><span style='color:SaddleBrown'><u>Assurance Condition</u></span></td>");
                ACLabels += ("<td >&nbsp;</td>");
                ACLabels += ("<td align=\"center\"><span style='color:SaddleBrown'><u>Actual Value</u></span></td>");
                ACLabels += ("<td >&nbsp;</td>");
                ACLabels += ("<td align=\"center\"><span style='color:SaddleBrown'><u>Min Value</u></span></td>");
                ACLabels += ("<td >&nbsp;</td>");
                ACLabels += ("<td align=\"center\"><span style='color:SaddleBrown'><u>Max Value</u></span></td>");
                ACLabels += ("<td >&nbsp;</td>");
                ACLabels += ("<td align=\"center\"><span style='color:SaddleBrown'><u>Std Dev</u></span></td>");
                ACLabels += ("<td >&nbsp;</td>");
                ACLabels += ("<td align=\"center\"><span style='color:SaddleBrown'><u>Std Dev Limit</u></span></td>");

                foreach (AssuranceCondition AC in ACs)
                {
                    if (AC.IsValid)
                    {
                        string here = "<td >&nbsp;</td>";
                        here += ("<td align=\"right\"><span style='color:DarkSlateGray'>" + AC.Name + " (" + AC.DeviceName + ")</span></td>");
                        here += ("<td >&nbsp;</td>");

                        // A NaN result marks a missing reading and is shown as dashes instead of a
                        // number.
                        double actual = ControLogForm.SystemUnits.GetValue(AC.Actual);
                        if (AC.Tolerance != null)
                        {
                            // Green or red follows InTolerance. A NaN actual is drawn in black
                            // dashes, so it never gets the tolerance colour.
                            string color = (AC.InTolerance ? "DarkGreen" : "DarkRed");
                            if (!double.IsNaN(actual))
                            {
                                here += ("<td align=\"center\"><span style='color:" + color + "'>" + DisplayFormat.FormatValue(actual, 5, true) + "</span></td>");
                            }
                            else
                            {
                                here += ("<td align=\"center\"><span style='color:Black'>-----</span></td>");
                            }
                            here += ("<td >&nbsp;</td>");

                            double setpoint = ControLogForm.SystemUnits.GetValue(AC.Setpoint);
                            // The limits are setpoint ± tolerance. For example, a setpoint of 10
                            // and a tolerance of 0.5 show Min 9.5 and Max 10.5.
                            double lowerLimit = setpoint - ControLogForm.SystemUnits.GetValue(AC.Tolerance);
                            double upperLimit = setpoint + ControLogForm.SystemUnits.GetValue(AC.Tolerance);

                            here += ("<td align=\"center\">" + DisplayFormat.FormatValue(lowerLimit, 5, true) + "</td>");
                            here += ("<td >&nbsp;</td>");
                            here += ("<td align=\"center\">" + DisplayFormat.FormatValue(upperLimit, 5, true) + "</td>");
                        }
                        else
                        {
                            if (!double.IsNaN(actual))
                            {
                                here += ("<td align=\"center\"><span style='color:Black'>" + DisplayFormat.FormatValue(actual, 5, true) + "</span></td>");
                            }
                            else
                            {
                                here += ("<td align=\"center\"><span style='color:Black'>-----</span></td>");
                            }
                            here += ("<td >&nbsp;</td>");
                            // Without a tolerance the Min and Max cells are kept as blank
                            // placeholders so the columns stay aligned.
                            here += ("<td align=\"center\"><span style='color:Black'>     </span></td>"); // blanks
                            here += ("<td >&nbsp;</td>");
                            here += ("<td align=\"center\"><span style='color:Black'>     </span></td>"); // blanks
                        }
                        here += ("<td >&nbsp;</td>");

                        if (AC.StdDevLimit != null)
                        {
                            // Unlike the actual value, a NaN std dev still gets the stability
                            // colour on its dashes.
                            double stdDev = ControLogForm.SystemUnits.GetValue(AC.StdDevValue);
                            string color = (AC.IsStable ? "DarkGreen" : "DarkRed");
                            double limit = ControLogForm.SystemUnits.GetValue(AC.StdDevLimit);

                            if (!double.IsNaN(stdDev))
                            {
                                here += ("<td align=\"center\"><span style='color:" + color + "'>" + DisplayFormat.FormatValue(stdDev, 5, true) + "</span></td>");
                            }
                            else
                            {
                                here += ("<td align=\"center\"><span style='color:" + color + "'>-----</span></td>");
                            }
                            here += ("<td >&nbsp;</td>");
                            here += ("<td align=\"center\">" + DisplayFormat.FormatValue(limit, 5, true) + "</td>");
                        }
                        else
                        {
                            // Placeholders for the std dev and limit cells keep the fragment at 12
                            // cells.
                            here += ("<td align=\"center\"><span style='color:Black'>     </span></td>"); // blanks
                            here += ("<td >&nbsp;</td>");
                            here += ("<td align=\"center\"><span style='color:Black'>     </span></td>"); // blanks
                        }

                        ACInfo.Add(here);
                    }
                }
            }

            {
                // The heading shows the profile status and adds a red On Hold marker when the
                // profile is paused.
                string log = "<h4>" + profile.Status;
                if (profile.IsOnHold)
                {
                    log += " <span style='color:Red'>(On Hold)</span></h4>";
                }
                else
                {
                    log += "</h4>";
                }

                log += ("<table border=\"0\" cellpadding=\"0\">");

                // The header row has five cells: two blanks, Elapsed, a spacer and Remaining. The
                // assurance headers follow.
                log += ("  <tr>");
                log += ("    <td>&nbsp;</td>");
                log += ("    <td>&nbsp;</td>");
                log += ("    <td align=\"center\"><span style='color:SaddleBrown'>Elapsed<br /><u>(dd:hh:mm:ss)</u></span></td>");
                log += ("    <td>&nbsp;&nbsp;&nbsp;</td>");
                log += ("    <td align=\"center\"><span style='color:SaddleBrown'>Remaining<br /><u>(dd:hh:mm:ss)</u></span></td>");
                log += (ACLabels);
                log += ("  </tr>");

                log += ("  <tr>");
                log += ("    <td align=\"right\"><span style='color:DarkSlateGray'>Phase Time:</span></td>");
                log += ("    <td>&nbsp;</td>");
                log += ("    <td align=\"center\">" + profile.PhaseElapsedTime + "</td>");
                log += ("    <td>&nbsp;</td>");
                log += ("    <td align=\"center\">" + profile.PhaseRemainingTime + "</td>");
                // The first three condition fragments share rows with the phase, point and total
                // time rows, in that order.
                if (ACInfo.Count > 0)
                {
                    log += ACInfo[0];
                }
                log += ("  </tr>");

                log += ("  <tr>");
                log += ("    <td align=\"right\"><span style='color:DarkSlateGray'>Point Time:</span></td>");
                log += ("    <td>&nbsp;</td>");
                log += ("    <td align=\"center\">" + profile.PointElapsedTime + "</td>");
                log += ("    <td>&nbsp;</td>");
                log += ("    <td align=\"center\">" + profile.PointRemainingTime + "</td>");
                if (ACInfo.Count > 1)
                {
                    log += ACInfo[1];
                }
                log += ("  </tr>");

                log += ("  <tr>");
                log += ("    <td align=\"right\"><span style='color:DarkSlateGray'>Total Time:</span></td>");
                log += ("    <td>&nbsp;</td>");
                log += ("    <td align=\"center\">" + profile.TotalElapsedTime + "</td>");
                log += ("    <td>&nbsp;</td>");
                log += ("    <td align=\"center\">" + profile.TotalRemainingTime + "</td>");
                if (ACInfo.Count > 2)
                {
                    log += ACInfo[2];
                }
                log += ("  </tr>");

                // Each further condition gets its own row, led by five empty cells so its fragment
                // lines up under the assurance headers. With five valid conditions, fragments 3
                // and 4 land on two extra rows.
                if (ACInfo.Count > 3)
                {
                    for (int i = 3; i < ACInfo.Count; i++)
                    {
                        log += ("<tr>");
                        log += ("  <td>&nbsp;</td>");
                        log += ("  <td>&nbsp;</td>");
                        log += ("  <td>&nbsp;</td>");
                        log += ("  <td>&nbsp;</td>");
                        log += ("  <td>&nbsp;</td>");
                        log += (ACInfo[i]);
                        log += ("</tr>");
                    }
                }

                log += ("</table>");

                {
                    // The complete table goes to SetLogBody as a single queued string.
                    Queue<string> toAppend = new Queue<string>();
                    toAppend.Enqueue(log);
                    SetLogBody(toAppend);
                }
            }
        }
    }
}
