/*
 * Placeholder module standing for no temperature controller or no laser driver, chosen by the type
 * given to the constructor. Its DeviceClass differs by type and is the namespace of its
 * configuration document. ValidateConfig records whether a document is an empty config element in
 * that namespace, and ApplyValidatedConfig consumes that record, so each successful validation
 * permits one apply.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Fenlerio.UsbKit
{
    /// <summary>
    /// The "(No Device)" temperature controller or laser driver: no IO, no image and an empty
    /// panel. Its configuration document is an empty "config" element in its own namespace.
    /// </summary>
    public class NullDevice : DeviceView
    {
        private DeviceViewType m_Type;
        private bool bLockDataDimensions = false;
        private bool bConfigIsValidated = false;

        public NullDevice(DeviceViewType Type)
        {
            m_Type = Type;
        }

        public override string Description
        {
            get { return "No module connected"; }
        }

        public override string DeviceClass
        {
            get
            {
                // The two types give distinct strings, so a Temp and a Laser instance never
                // collide where modules are keyed by DeviceClass.
                return m_Type == DeviceViewType.Laser
                    ? "http://schemas.devicemaker.example/schema/prod/nodevice-laser-1.0"
                    : "http://schemas.devicemaker.example/schema/prod/nodevice-temp-1.0";
            }
        }

        public override DeviceViewType DeviceType
        {
            get { return m_Type; }
        }

        public override string DisplayName
        {
            get { return "(No Device)"; }
        }

        public override bool HasDisplayChanged
        {
            get { return false; }
        }

        public override bool LockDataDimensions
        {
            get { return bLockDataDimensions; }
            set { bLockDataDimensions = value; }
        }

        public override int SystemOrdinal
        {
            get { return 0; }
        }

        public override void ResetConfigToDefault()
        {
        }

        public override bool ValidateConfig(XmlNode Data)
        {
            // Only child elements are counted, so for a Temp instance an empty config element in
            // the Temp namespace passes, while the same element checked by a Laser instance fails.
            bConfigIsValidated = Data.LocalName == "config" && Data.NamespaceURI == DeviceClass && Data.SelectNodes("*").Count == 0;
            return bConfigIsValidated;
        }

        public override bool ApplyValidatedConfig()
        {
            // The flag is reset on every call, so a second apply returns false until
            // ValidateConfig succeeds again.
            bool b = bConfigIsValidated;
            bConfigIsValidated = false;
            return b;
        }

        public override bool GetConfigDocument(out XmlElement Config)
        {
            Config = CreateXmlDocument(DeviceClass).DocumentElement;
            return true;
        }

        public override bool GetIoRequirements(ref List<LResource> Reqs)
        {
            // The caller's list comes back empty whatever it held, so there is nothing to
            // allocate.
            Reqs.Clear();
            return true;
        }

        public override void PostAllocInit()
        {
        }

        /// <summary>
        /// With no temperature controller there is no temperature out of range.
        /// </summary>
        public override void StartIO(ref bool Interlock)
        {
            if (m_Type == DeviceViewType.Temp)
            {
                Interlock = false;
            }
        }

        public override Control GetControl()
        {
            return new Panel();
        }

        public override bool GetProductImage(out Image Img, ImageTypeEnum ImageType)
        {
            Img = null;
            return false;
        }
    }
}
