/*
 * Saves and loads a device window's settings as one XML document. Save writes each setting as a
 * text element, the graph fields as field elements in list order, and each module node as a deep
 * copy inside a module element whose class attribute is its dictionary key. Load reads that same
 * layout back. ConfigFileName must be set first, and XML or file errors surface as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Fenlerio.UsbKit
{
    public enum AuxInputModeEnum
    {
        Differential,
        SingleEnded
    }

    /// <summary>
    /// A device window's configuration file: both modules' configuration documents keyed by their
    /// DeviceClass, the aux inputs, the graph fields, the cadence, the log file and the label.
    /// </summary>
    public class DAQConfig
    {
        private const string ROOT = "usbkitconfig";

        public string ConfigFileName { get; set; }
        public string Description { get; set; } = "";
        /// <summary>
        /// Each value is a module's configuration node. Load fills it from each module element's
        /// class attribute and first child element.
        /// </summary>
        public Dictionary<string, XmlNode> Modules { get; private set; } = new Dictionary<string, XmlNode>();
        public AuxInputModeEnum AuxInputMode { get; set; } = AuxInputModeEnum.Differential;
        public string Aux1Desc { get; set; } = "";
        public string Aux2Desc { get; set; } = "";
        public DeviceViewType Aux1Association { get; set; } = DeviceViewType.System;
        public DeviceViewType Aux2Association { get; set; } = DeviceViewType.System;
        public int Cadence { get; set; } = 100;
        public string LogFileName { get; set; } = "";
        public List<string> GraphParams { get; private set; } = new List<string>();

        public string FileExtension
        {
            get { return ".qcx"; }
        }

        public string FileDescription
        {
            get { return "QuickConnect Configuration"; }
        }

        public bool Save()
        {
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement(ROOT);
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "utf-8", null));
            xml.AppendChild(root);

            AddText(root, "description", Description);
            AddText(root, "auxmode", AuxInputMode.ToString());
            AddText(root, "aux1desc", Aux1Desc);
            AddText(root, "aux2desc", Aux2Desc);
            // Associations are stored as the enum's integer, so Laser becomes 2, and reordering
            // DeviceViewType would change what saved files mean.
            AddText(root, "aux1assoc", ((int)Aux1Association).ToString(CultureInfo.InvariantCulture));
            AddText(root, "aux2assoc", ((int)Aux2Association).ToString(CultureInfo.InvariantCulture));
            AddText(root, "cadence", Cadence.ToString(CultureInfo.InvariantCulture));
            AddText(root, "logfile", LogFileName);

            XmlElement graph = xml.CreateElement("graph");
            root.AppendChild(graph);
            foreach (string field in GraphParams)
            {
                AddText(graph, "field", field);
            }

            XmlElement modules = xml.CreateElement("modules");
            root.AppendChild(modules);
            foreach (KeyValuePair<string, XmlNode> pair in Modules)
            {
                XmlElement module = xml.CreateElement("module");
                module.SetAttribute("class", pair.Key);
                // ImportNode makes a deep copy owned by this document; appending a node that
                // belongs to another document would throw.
                module.AppendChild(xml.ImportNode(pair.Value, true));
                modules.AppendChild(module);
            }

            // Write failures throw, so the method returns true whenever it returns.
            xml.Save(ConfigFileName);
            return true;
        }

        /// <summary>
        /// Reads ConfigFileName; false if it is not a configuration file, and an exception if it is
        /// not XML or lacks a setting.
        /// </summary>
        public bool Load()
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(ConfigFileName);
            XmlElement root = xml.DocumentElement;
            if (root.Name != ROOT)
            {
                return false;
            }

            // A missing element makes its lookup null and the access throw, after the settings
            // above it have already changed.
            Description = root["description"].InnerText;
            AuxInputMode = (AuxInputModeEnum)Enum.Parse(typeof(AuxInputModeEnum), root["auxmode"].InnerText);
            Aux1Desc = root["aux1desc"].InnerText;
            Aux2Desc = root["aux2desc"].InnerText;
            Aux1Association = (DeviceViewType)int.Parse(root["aux1assoc"].InnerText, CultureInfo.InvariantCulture);
            Aux2Association = (DeviceViewType)int.Parse(root["aux2assoc"].InnerText, CultureInfo.InvariantCulture);
            Cadence = int.Parse(root["cadence"].InnerText, CultureInfo.InvariantCulture);
            LogFileName = root["logfile"].InnerText;

            // The lists are cleared only after all scalar settings parse, so a file that fails
            // earlier keeps the old graph fields and modules.
            GraphParams.Clear();
            foreach (XmlNode field in root["graph"].SelectNodes("field"))
            {
                GraphParams.Add(field.InnerText);
            }

            Modules.Clear();
            foreach (XmlElement module in root["modules"].SelectNodes("module"))
            {
                // The first child element becomes the document, or null if the module element has
                // none; a repeated class attribute makes Add throw.
                Modules.Add(module.GetAttribute("class"), module.SelectSingleNode("*"));
            }
            return true;
        }

        private static void AddText(XmlElement Parent, string Name, string Value)
        {
            XmlElement e = Parent.OwnerDocument.CreateElement(Name);
            // A null value is written as an empty element, so Load reads it back as an empty
            // string.
            e.InnerText = Value ?? "";
            Parent.AppendChild(e);
        }
    }
}
