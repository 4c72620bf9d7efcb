// Stand-in replacement for the commercial HTML label (C1.Win.C1SuperTooltip), written from the
// program's callers (LogTab.cs, ConsoleTab.cs, DebugTab.cs, the timing tab, the designers). Text
// keeps the HTML exactly as set; the label shows it as plain text: line breaks at <br> and at the
// end of blocks and table rows, a tab between table cells, other tags dropped and entities decoded.
using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1SuperTooltip
{
    public class C1SuperLabel : Label
    {
        private static readonly Regex LINE_BREAK = new Regex(@"<br\s*/?>|</(p|div|tr|h\d)\s*>", RegexOptions.IgnoreCase);
        private static readonly Regex CELL_END = new Regex(@"</t[dh]\s*>", RegexOptions.IgnoreCase);
        private static readonly Regex TAG = new Regex("<[^>]*>");
        private string m_plainText = "";

        protected override void OnTextChanged(EventArgs e)
        {
            // Line ends in the source are white space in HTML, so only tags break lines.
            string text = (Text ?? "").Replace("\r", "").Replace("\n", "");
            text = CELL_END.Replace(LINE_BREAK.Replace(text, "\n"), "\t");
            m_plainText = WebUtility.HtmlDecode(TAG.Replace(text, "")).Replace('\u00A0', ' ');
            base.OnTextChanged(e);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(m_plainText, Font, new Size(int.MaxValue, int.MaxValue), Flags());
            return new Size(text.Width + Padding.Horizontal, text.Height + Padding.Vertical);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle area = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            TextRenderer.DrawText(e.Graphics, m_plainText, Font, area, Enabled ? ForeColor : SystemColors.GrayText, Flags());
        }

        // With UseMnemonic, "&&" shows as "&", as the log tabs expect when they escape "&".
        private TextFormatFlags Flags()
        {
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.ExpandTabs;
            return UseMnemonic ? flags : flags | TextFormatFlags.NoPrefix;
        }
    }
}
