using System;
using System.Collections.Generic;
using Fenlerio.UsbKit;
using NationalInstruments.DAQmx;

namespace Fenlerio.Devices.USB
{
    /// <summary>
    /// The device layer of one window: opens one DAQ device, gives each logical resource a
    /// physical channel and moves the values between the resources and the device.
    /// </summary>
    public class DAQ
    {
        private Device m_Device = null;
        /// <summary>
        /// Allocated resources in allocation order, each with the task that owns its channel.
        /// </summary>
        private Dictionary<LResource, Task> m_Tasks = new Dictionary<LResource, Task>();

        public Device Device
        {
            get { return m_Device; }
        }

        public bool OpenDaq(string DeviceID)
        {
            try
            {
                m_Device = DaqSystem.Local.LoadDevice(DeviceID);
                return true;
            }
            catch (DaqException)
            {
                return false;
            }
        }

        public void CloseDaq()
        {
            foreach (Task t in m_Tasks.Values)
            {
                t.Dispose();
            }
            m_Tasks.Clear();
            m_Device = null;
        }

        /// <summary>
        /// The channel that serves a function for a module type, or null if the kit has none.
        /// Differential ai2 pairs the terminals AI2 and AI6, which single-ended mode reads as ai2
        /// and ai6.
        /// </summary>
        private static string GetChannel(LResource Res, DeviceViewType Type)
        {
            if (Type == DeviceViewType.Temp)
            {
                switch (Res.IoFunction)
                {
                    case IoFunctionEnum.AnalogSetPt:
                        return "ao0";
                    case IoFunctionEnum.AnalogFeedback:
                        return "ai0";
                    case IoFunctionEnum.SetPtEnable:
                        return "port0/line0";
                }
            }
            else if (Type == DeviceViewType.System)
            {
                if (Res.IoFunction == IoFunctionEnum.AuxA)
                {
                    return "ai2";
                }
                if (Res.IoFunction == IoFunctionEnum.AuxB && Res.AIMode == AITerminalConfiguration.Rse)
                {
                    return "ai6";
                }
            }
            return null;
        }

        /// <summary>
        /// Gives each resource its IoNode and channel; false if one has no channel or the device
        /// refuses it. Values start at the resource's minimum.
        /// </summary>
        public bool AllocateIoResourceList(ref List<LResource> Resources, DeviceViewType Type)
        {
            bool ok = true;
            foreach (LResource res in Resources)
            {
                string chan = GetChannel(res, Type);
                if (chan == null || m_Device == null)
                {
                    ok = false;
                    continue;
                }

                string phys = string.Format("{0}/{1}", m_Device.DeviceID, chan);
                Task task = new Task();
                try
                {
                    switch (res.IoType)
                    {
                        case IoTypeEnum.AnalogInput:
                            task.AIChannels.CreateVoltageChannel(phys, "", res.AIMode, Convert.ToDouble(res.MinPhysical), Convert.ToDouble(res.MaxPhysical), AIVoltageUnits.Volts);
                            break;
                        case IoTypeEnum.AnalogOutput:
                            task.AOChannels.CreateVoltageChannel(phys, "", Convert.ToDouble(res.MinPhysical), Convert.ToDouble(res.MaxPhysical), AOVoltageUnits.Volts);
                            break;
                        case IoTypeEnum.LogOutput:
                            task.DOChannels.CreateChannel(phys, "", ChannelLineGrouping.OneChannelForEachLine);
                            break;
                    }
                }
                catch (DaqException)
                {
                    task.Dispose();
                    ok = false;
                    continue;
                }

                PResource node = new PResource();
                node.ModuleType = Type;
                node.PhysicalValue = res.MinPhysical;
                node.LogicalValue = res.MinPhysical;
                res.IoNode = node;
                m_Tasks[res] = task;
            }
            return ok;
        }

        /// <summary>
        /// Frees the channels of the resources; one that was never allocated is passed over.
        /// </summary>
        public bool ReleaseIoResourceList(ref List<LResource> Resources)
        {
            foreach (LResource res in Resources)
            {
                Task task;
                if (m_Tasks.TryGetValue(res, out task))
                {
                    task.Dispose();
                    m_Tasks.Remove(res);
                }
            }
            return true;
        }

        public bool ReleaseIoResourceList(ref Dictionary<string, LResource> Resources)
        {
            List<LResource> list = new List<LResource>(Resources.Values);
            return ReleaseIoResourceList(ref list);
        }

        /// <summary>
        /// Adds the allocated resources keyed by their current labels.
        /// </summary>
        public bool GetResourceList(ref Dictionary<string, LResource> Resources)
        {
            foreach (LResource res in m_Tasks.Keys)
            {
                Resources[res.Label] = res;
            }
            return true;
        }

        /// <summary>
        /// Reads every input into its PhysicalValue; false on a device error.
        /// </summary>
        public bool ReadData()
        {
            try
            {
                foreach (KeyValuePair<LResource, Task> pair in m_Tasks)
                {
                    if (pair.Key.IoType == IoTypeEnum.AnalogInput)
                    {
                        pair.Key.IoNode.PhysicalValue = new AnalogSingleChannelReader(pair.Value.Stream).ReadSingleSample();
                    }
                }
            }
            catch (DaqException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes every output's PhysicalValue to the device; false on a device error.
        /// </summary>
        public bool WriteData()
        {
            try
            {
                foreach (KeyValuePair<LResource, Task> pair in m_Tasks)
                {
                    object v = pair.Key.IoNode.PhysicalValue;
                    if (pair.Key.IoType == IoTypeEnum.AnalogOutput)
                    {
                        new AnalogSingleChannelWriter(pair.Value.Stream).WriteSingleSample(true, Convert.ToDouble(v));
                    }
                    else if (pair.Key.IoType == IoTypeEnum.LogOutput)
                    {
                        new DigitalSingleChannelWriter(pair.Value.Stream).WriteSingleSampleSingleLine(true, Convert.ToBoolean(v));
                    }
                }
            }
            catch (DaqException)
            {
                return false;
            }
            return true;
        }
    }
}
