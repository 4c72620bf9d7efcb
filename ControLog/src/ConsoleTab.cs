/*
 * Runs a console tab: the first line typed in the command box goes to the generator, is echoed in
 * bold to the log, and the box stays locked until Ready clears it.
 */
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using C1.Win.C1Command;
using C1.Win.C1Input;
using C1.Win.C1Sizer;
using C1.Win.C1SuperTooltip;

using GeneratorInterfaceLibrary;

namespace ControLog
{
	public class ConsoleTab : LogTab
	{
		C1TextBox m_commandBox;
		private GeneratorInterface m_generator;

		public ConsoleTab(GeneratorInterface generator, C1DockingTab tabGroup, C1DockingTabPage page, C1TextBox commandBox, C1SuperLabel log)
			: base(tabGroup, page, log)
		{
			m_generator = generator;
			m_commandBox = commandBox;
			ApplyTimeStamp = false;
		}

		public override bool DataNeedsToBeSaved
		{
			get
			{
				return false;
			}
		}

		public void DoWork()
		{
			// Nothing is sent until the box holds at least two lines, so a single unfinished line
			// stays editable.
			if (m_commandBox.Lines.Length <= 1)
			{
				return;
			}

			string command = m_commandBox.Lines[0];
			m_generator.SendConsoleCommand(command);
			AddHTML("<b>" + MakeHTMLFriendly(command) + "</b>");
			m_commandBox.Value = "Processing.........";
			m_commandBox.ReadOnly = true;
		}

		public void Ready()
		{
			m_commandBox.ReadOnly = false;
			m_commandBox.Value = "";
		}
	}
}
