using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Command;
using Xunit;

namespace ControLog.Tests
{
    [Collection("MainForm")]
    public class StartTests
    {
        private readonly MainForm m_main;

        public StartTests(MainForm main) { m_main = main; }

        [Fact]
        public void MainFormHasItsMenusAndTabs()
        {
            string[] menus = m_main.Run(() => m_main.Field<C1MainMenu>("menuBar").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            string[] pages = m_main.Run(() => m_main.Field<C1DockingTab>("dockingTabTray").TabPages.Cast<C1DockingTabPage>().Select(p => p.Text).ToArray());

            Assert.Equal("3900 ControLog", m_main.Run(() => m_main.Form.Text));
            foreach (string menu in new[] { "File", "Run", "Mode", "Profile", "Graph", "Data", "Units", "Connections", "Help" })
            {
                Assert.Contains(menu, menus);
            }
            Assert.Equal(new[] { "Status Log" }, pages);
        }
    }
}
