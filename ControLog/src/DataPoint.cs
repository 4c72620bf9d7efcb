/*
 * Pairs a DataTab with an item name and reads that item's data through it, with every access
 * serialized behind one private lock object. Item limits the requested point count to the device's
 * count before fetching, and passes the limited count back to the caller.
 */
using System ;
using DeviceInterfaceLibrary ;

namespace ControLog
{
    public class DataPoint
    {
        DataTab m_device ;
        string m_item ;
        object m_lock = new object();
        
        public DataPoint( DataTab device, string item )
        {
            lock( m_lock )
            {
                m_device = device ;
                m_item = item ;
            }
        }
        
        public string Name 
        {
            get
            {
                lock( m_lock )
                {
                    return m_item ;
                }
            }
        }
        
        public DataTab Device
        {
            get
            {
                lock( m_lock )
                {
                    return m_device ;
                }
            }
        }
        
        public DataPointItem Item( ref int numberOfPoints )
        {
            lock( m_lock )
            {
                // A request for 500 points from a device holding 200 fetches 200 and sets
                // numberOfPoints to 200.
                if( numberOfPoints > m_device.NumberOfPoints )
                {
                    numberOfPoints = m_device.NumberOfPoints ;
                }
            
                return m_device.GetDataPointItem( m_item, numberOfPoints ) ;
            }   
        }
        
        public GeneratorInterfaceLibrary.DataItem.Type UnitType
        {
            get
            {
                lock( m_lock )
                {
                    // The unit type is read from the item's current value on each call.
                    return m_device.CurrentValue(m_item).UnitType ;
                }
            }
        }
    }
}
