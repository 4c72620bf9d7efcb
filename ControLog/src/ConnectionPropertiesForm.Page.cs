/*
 * Declares the Page enumeration nested in ConnectionPropertiesForm, naming six pages; nothing in
 * this file selects or uses them.
 */
namespace ControLog
{
    using System.Windows.Forms;

    using GPIB_DeviceLibrary;

    public partial class ConnectionPropertiesForm : WizardForm
    {
        public enum Page
        {
            GeneratorSettings,
            StorageInterval,
            StorageIntervalWithPurge,
            DeviceSettings,
            LoadDevice,
            Wizard,
        }
    }
}
