using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// Contains all members to the PTC10K device ready for IO.
    /// </summary>
    public class PTC10KCfg
    {
        //UI ----
        public double Setpoint = 1;
        /// <summary>
        /// Setpoint, Trimpot and the limits stay fields because ParseXmlToConfig passes them as out
        /// arguments to Double.TryParse, which properties cannot be.
        /// </summary>
        public double Trimpot = 0;
        /// <summary>
        /// Empty means no profile; ActiveSensor stays null until the TempSensor setter finds a
        /// match.
        /// </summary>
        public string Sensor = "";

        //Enable Sources
        public PTCSourceEnum SetSource = PTCSourceEnum.External;
        public PTCSourceEnum EnableSource = PTCSourceEnum.External;

        //Others --
        public bool Enabled = false;
        public bool UseCalibration = false;
        /// <summary>
        /// With both limits at 1, IsInTempLimit reports true for any reading other than exactly 1
        /// until the limits are set.
        /// </summary>
        public double TempLimitHigh = 1;
        public double TempLimitLow = 1;

        /// <summary>
        /// Copies the current settings into a target object
        /// </summary>
        /// <param name="Target">The object to copy the settings into</param>
        public void CopyTo(PTC10KCfg Target)
        {
            //UI
            Target.Setpoint = this.Setpoint;
            Target.Trimpot = this.Trimpot;
            Target.Sensor = this.Sensor;

            //Enable Sources
            Target.SetSource = this.SetSource;
            Target.EnableSource = this.EnableSource;

            //Others
            Target.Enabled = this.Enabled;
            Target.UseCalibration = this.UseCalibration;
            Target.TempLimitHigh = this.TempLimitHigh;
            Target.TempLimitLow = this.TempLimitLow;
        }

        public PTC10KCfg()
        {
        }

        /// <summary>
        /// Creates a new instance with settings copied from a template
        /// </summary>
        /// <param name="Template">The template object whose settings to copy</param>
        public PTC10KCfg(PTC10KCfg Template)
        {
            Template.CopyTo(this);
        }
    }
}
