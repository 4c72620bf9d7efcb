// Stand-in replacement for the commercial touch-gesture provider (C1.Win.TouchToolKit), written
// from the program's caller (GraphTab.cs). WinForms delivers no touch gestures and this machine
// has no touch screen, so no gesture is read and the events are never raised; a mouse keeps its
// usual handling.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.TouchToolKit
{
    public enum PointerDeviceType { Touch }

    [Flags]
    public enum ManipulationModes { None = 0, Scale = 1 }

    public class ManipulationDelta
    {
        public float Scale { get; internal set; }
    }

    public class DoubleTappedEventArgs : EventArgs
    {
        public bool Handled { get; set; }

        public PointerDeviceType PointerDeviceType { get; internal set; }

        public Control TargetControl { get; internal set; }
    }

    public class ManipulationDeltaEventArgs : EventArgs
    {
        public ManipulationDelta Delta { get; internal set; }

        public bool Handled { get; set; }

        public PointerDeviceType PointerDeviceType { get; internal set; }

        public Control TargetControl { get; internal set; }
    }

    public class C1TouchEventProvider : Component
    {
        public event EventHandler<DoubleTappedEventArgs> DoubleTapped;

        public event EventHandler<ManipulationDeltaEventArgs> ManipulationDelta;

        public ManipulationModes ManipulationMode { get; set; }

        public void SetEnableTouchEvents(Control control, bool enable)
        {
        }
    }
}

namespace C1.Win.C1TouchToolKit
{
    // Only imported by the program (ControLogForm.Connections.cs); a namespace needs a type to exist.
    internal static class NamespaceMarker
    {
    }
}
