using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using NationalInstruments.DAQmx;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// The part of the kit a module or resource belongs to.
    /// </summary>
    public enum DeviceViewType
    {
        System,
        Temp,
        Laser
    }

    public enum ImageTypeEnum
    {
        Small,
        Large
    }

    public enum IoFunctionEnum
    {
        AnalogSetPt,
        AnalogFeedback,
        SetPtEnable,
        AuxA,
        AuxB
    }

    /// <summary>
    /// LResource.AIMode tells a single-ended analog input from a differential one.
    /// </summary>
    public enum IoTypeEnum
    {
        AnalogInput,
        AnalogOutput,
        LogOutput
    }

    /// <summary>
    /// A logical resource that a module asks for. IoNode stays null until the DAQ allocates it.
    /// </summary>
    public class LResource
    {
        public IoFunctionEnum IoFunction { get; set; }
        public IoTypeEnum IoType { get; set; }
        public AITerminalConfiguration AIMode { get; set; } = AITerminalConfiguration.Rse;
        public object MinPhysical { get; set; }
        public object MaxPhysical { get; set; }
        public string Label { get; set; } = "";
        public string Description { get; set; } = "";
        public PResource IoNode { get; internal set; }
    }

    /// <summary>
    /// The allocated node of a logical resource: the value on the device channel and the value
    /// the module converted it to.
    /// </summary>
    public class PResource
    {
        public object PhysicalValue { get; set; }
        public object LogicalValue { get; set; }
        public string PhysicalUnits { get; set; } = "";
        public string LogicalUnits { get; set; } = "";
        public DeviceViewType ModuleType { get; set; }
    }

    /// <summary>
    /// A module of the kit as the device window drives it: its IO needs, its panel, its image and
    /// its configuration document.
    /// </summary>
    public abstract class DeviceView
    {
        public KitEnum KitData { get; set; }

        public abstract string Description { get; }
        public abstract string DeviceClass { get; }
        public abstract DeviceViewType DeviceType { get; }
        public abstract string DisplayName { get; }
        public abstract bool HasDisplayChanged { get; }
        public abstract bool LockDataDimensions { get; set; }
        public abstract int SystemOrdinal { get; }

        public abstract void ResetConfigToDefault();
        public abstract bool ValidateConfig(XmlNode Data);
        public abstract bool ApplyValidatedConfig();
        public abstract bool GetConfigDocument(out XmlElement Config);
        public abstract bool GetIoRequirements(ref List<LResource> Reqs);
        public abstract void PostAllocInit();
        public abstract void StartIO(ref bool Interlock);
        public abstract Control GetControl();
        public abstract bool GetProductImage(out Image Img, ImageTypeEnum ImageType);

        /// <summary>
        /// Called before the module is replaced or its window closes, ahead of the last WriteData.
        /// </summary>
        public virtual void PreCloseControl()
        {
        }

        protected XmlDocument CreateXmlDocument()
        {
            return new XmlDocument();
        }

        /// <summary>
        /// A document whose root is "config" in the given namespace.
        /// </summary>
        protected XmlDocument CreateXmlDocument(string Namespace)
        {
            XmlDocument xml = new XmlDocument();
            xml.AppendChild(xml.CreateElement("config", Namespace));
            return xml;
        }

        /// <summary>
        /// A child element in the root's namespace holding the value as text.
        /// </summary>
        protected XmlElement AddXmlNode(XmlDocument Doc, string Name, string Value)
        {
            XmlElement e = Doc.CreateElement(Name, Doc.DocumentElement.NamespaceURI);
            e.InnerText = Value;
            return e;
        }
    }
}
