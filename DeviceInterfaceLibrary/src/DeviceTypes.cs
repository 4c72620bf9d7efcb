/*
 * Lists the kinds of device a configuration can record.
 */
namespace DeviceInterfaceLibrary
{
    public enum DeviceTypes { Serial, Analog, GPIB, Manual, Unknown}
}
