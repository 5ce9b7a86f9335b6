using System.Collections.Generic;
using System.IO;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// The kit: the modules a device window can drive and the sensor profiles they can use.
    /// </summary>
    public class KitEnum
    {
        /// <summary>
        /// Adds fresh instances of the kit's modules, so that each caller gets its own.
        /// </summary>
        public bool GetModules(ref List<DeviceView> Modules)
        {
            Modules.Add(new NullDevice(DeviceViewType.Temp));
            Modules.Add(new NullDevice(DeviceViewType.Laser));
            Modules.Add(new PTC10K());
            return true;
        }

        /// <summary>
        /// Adds every profile in the profile folder; false if the folder or a profile can't be read.
        /// </summary>
        public bool GetSensorList(ref List<TempSensor> Sensors)
        {
            try
            {
                foreach (string f in Directory.GetFiles(TempSensor.DefaultSensorFolder, "*" + TempSensor.DefaultExtension))
                {
                    Sensors.Add(TempSensor.Load(f));
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
