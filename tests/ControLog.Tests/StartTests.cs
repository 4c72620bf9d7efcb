/*
 * Tests that share one main form through the MainForm collection: one checks the window title,
 * menu bar entries and docking tab pages, and the other drives a licence form. Each check reads
 * the form through Run and compares against fixed texts. Answer calls come before ShowDialog,
 * since ShowDialog blocks until the dialog closes.
 */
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
    

        [Fact]
        public void WrongProductKeyIsRefusedAndCancelEndsTheDialog()
        {
            string file = System.IO.Path.Combine(MainForm.Home, "licence", "ControLogLicense.xml");
            // The first answer takes the dialog's first two text boxes as product key and user
            // name, fills them, then clicks Register.
            m_main.Answer(dialog =>
            {
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = "0123-4567-89AB-CDEF";
                boxes[1].Text = "A User";
                dialog.Controls.OfType<Button>().First(b => b.Text == "Register").PerformClick();
            });
            // OK dismisses the dialog that follows the refused key, which the test expects to
            // start with "Invalid Product Key".
            m_main.Answer(DialogResult.OK);
            // Cancel then closes the licence form, so ShowDialog returns Cancel.
            m_main.Answer(dialog => dialog.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick());

            DialogResult result = m_main.Run(() =>
            {
                LicenseForm licence = new LicenseForm(file);
                Assert.False(licence.IsValid());
                return licence.ShowDialog();
            });

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Contains(m_main.Dialogs, shown => shown.StartsWith("Invalid Product Key"));
            // A refused key must leave no licence file behind.
            Assert.False(System.IO.File.Exists(file));
        }
    }
}
