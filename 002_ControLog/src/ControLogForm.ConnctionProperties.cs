namespace ControLog
{
    using System.Windows.Forms;

    using GeneratorInterface;
    using DeviceInterface;
    using GPIB_DeviceLibrary;

    using ApplicationExceptions;

    public partial class ConnectionPropertiesForm : WizardForm
    {
        /// <summary>
        /// Pages of the connection settings wizard; member order fixes each page's underlying
        /// integer value.
        /// </summary>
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
