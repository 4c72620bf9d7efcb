// Stand-in for System.Windows.Automation.AutomationElement of the UI Automation client assembly,
// which Mono does not have. It holds only FromHandle, which ControLog calls once at load to get
// the element of its main window.
using System;

namespace System.Windows.Automation
{
    /// <summary>
    /// An element of the user interface, here the window with a given handle.
    /// </summary>
    public sealed class AutomationElement
    {
        private IntPtr m_handle;

        private AutomationElement(IntPtr handle)
        {
            m_handle = handle;
        }

        /// <summary>
        /// Gets the element of the window with the given handle.
        /// </summary>
        public static AutomationElement FromHandle(IntPtr hwnd)
        {
            if (hwnd == IntPtr.Zero)
            {
                throw new ArgumentException("The window handle is not valid.", "hwnd");
            }
            return new AutomationElement(hwnd);
        }
    }
}
