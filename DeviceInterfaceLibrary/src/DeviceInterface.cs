/*
 * Declares the contract each device implementation offers: setup from a configuration file name,
 * opening and closing, periodic work, and access to its status and latest data items.
 */
using System.Collections.Generic;
using GeneratorInterfaceLibrary;

namespace DeviceInterfaceLibrary
{
    public interface DeviceInterface
    {
        void Initialize(string fileName);
        void Open();
        void Close();
        void DoWork();
        DeviceTypes DeviceType { get; }
        int Interval { get; }
        DoWorkStatus Status { get; }
        string Name { get; set; }
        string ConfigurationFileName { get; }
        string TemporaryConfigurationFileName { get; }
        List<DataItem> Actuals { get; }
        DataItem GetActualValue(string item);
        bool CommunicationEstablished { get; set; }
    }
}
