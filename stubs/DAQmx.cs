// Stand-in for the NI-DAQmx .NET driver (a device: not rebuilt here), with only the members that
// Fenlerio.Devices.USB.DAQ calls. The device is a folder: the environment variable
// DAQMX_STANDIN_DIR names a folder holding one folder per device ("Dev1"), and each physical
// channel is a file under it named by the channel ("Dev1/ai0", "Dev1/ao0", "Dev1/port0/line0").
// An input reads the number in its file (0 V while the file is missing); an output writes its
// value to its file (volts, or 1 and 0 for a digital line).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace NationalInstruments.DAQmx
{
    public enum AITerminalConfiguration
    {
        Rse,
        Differential
    }

    public enum AIVoltageUnits
    {
        Volts
    }

    public enum AOVoltageUnits
    {
        Volts
    }

    public enum ChannelLineGrouping
    {
        OneChannelForEachLine
    }

    public class DaqException : Exception
    {
        public DaqException(string message) : base(message)
        {
        }
    }

    public sealed class DaqSystem
    {
        private static readonly DaqSystem local = new DaqSystem();

        public static DaqSystem Local
        {
            get { return local; }
        }

        internal static string Root
        {
            get { return Environment.GetEnvironmentVariable("DAQMX_STANDIN_DIR") ?? ""; }
        }

        /// <summary>The names of the devices present: the folders under the stand-in folder.</summary>
        public string[] Devices
        {
            get
            {
                if (Root.Length == 0 || !Directory.Exists(Root))
                {
                    return new string[0];
                }
                List<string> names = new List<string>();
                foreach (string d in Directory.GetDirectories(Root))
                {
                    names.Add(Path.GetFileName(d));
                }
                names.Sort(StringComparer.Ordinal);
                return names.ToArray();
            }
        }

        public Device LoadDevice(string deviceName)
        {
            Device.CheckPresent(deviceName);
            return new Device(deviceName);
        }
    }

    public class Device
    {
        internal Device(string id)
        {
            DeviceID = id;
        }

        public string DeviceID { get; private set; }

        internal static void CheckPresent(string deviceName)
        {
            if (string.IsNullOrEmpty(deviceName) || deviceName.IndexOfAny(new[] { '/', '\\' }) >= 0 ||
                DaqSystem.Root.Length == 0 || !Directory.Exists(Path.Combine(DaqSystem.Root, deviceName)))
            {
                throw new DaqException(string.Format("Device '{0}' is not present.", deviceName));
            }
        }
    }

    /// <summary>A channel of a task: where its file is and how it reads or writes.</summary>
    internal class Channel
    {
        internal string DeviceName;
        internal string File;
        internal bool Digital;
        internal double Min;
        internal double Max;

        internal Channel(string physicalChannel, bool digital, double min, double max)
        {
            int slash = physicalChannel.IndexOf('/');
            if (slash <= 0 || slash == physicalChannel.Length - 1)
            {
                throw new DaqException(string.Format("'{0}' is not a physical channel.", physicalChannel));
            }
            DeviceName = physicalChannel.Substring(0, slash);
            Device.CheckPresent(DeviceName);
            File = Path.Combine(DaqSystem.Root, physicalChannel);
            Digital = digital;
            Min = min;
            Max = max;
        }

        internal double Read()
        {
            try
            {
                Device.CheckPresent(DeviceName);
                if (!System.IO.File.Exists(File))
                {
                    return 0.0;
                }
                return double.Parse(System.IO.File.ReadAllText(File).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (!(e is DaqException))
            {
                throw new DaqException(string.Format("Unable to read '{0}': {1}", File, e.Message));
            }
        }

        internal void Write(string text)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(File));
                System.IO.File.WriteAllText(File, text + "\n");
            }
            catch (Exception e)
            {
                throw new DaqException(string.Format("Unable to write '{0}': {1}", File, e.Message));
            }
        }
    }

    public class Task : IDisposable
    {
        internal List<Channel> Channels = new List<Channel>();

        public Task()
        {
            AIChannels = new AIChannelCollection(this);
            AOChannels = new AOChannelCollection(this);
            DOChannels = new DOChannelCollection(this);
            Stream = new DaqStream(this);
        }

        public AIChannelCollection AIChannels { get; private set; }
        public AOChannelCollection AOChannels { get; private set; }
        public DOChannelCollection DOChannels { get; private set; }
        public DaqStream Stream { get; private set; }

        internal Channel Single()
        {
            if (Channels.Count != 1)
            {
                throw new DaqException("The task must hold exactly one channel.");
            }
            return Channels[0];
        }

        public void Dispose()
        {
            Channels.Clear();
        }
    }

    public class DaqStream
    {
        internal Task Owner;

        internal DaqStream(Task owner)
        {
            Owner = owner;
        }
    }

    public class AIChannelCollection
    {
        private Task owner;

        internal AIChannelCollection(Task owner)
        {
            this.owner = owner;
        }

        /// <summary>The stand-in reads the channel's file the same way in either terminal mode.</summary>
        public void CreateVoltageChannel(string physicalChannelName, string nameToAssignChannel, AITerminalConfiguration terminalConfiguration, double minimumValue, double maximumValue, AIVoltageUnits units)
        {
            owner.Channels.Add(new Channel(physicalChannelName, false, minimumValue, maximumValue));
        }
    }

    public class AOChannelCollection
    {
        private Task owner;

        internal AOChannelCollection(Task owner)
        {
            this.owner = owner;
        }

        public void CreateVoltageChannel(string physicalChannelName, string nameToAssignChannel, double minimumValue, double maximumValue, AOVoltageUnits units)
        {
            owner.Channels.Add(new Channel(physicalChannelName, false, minimumValue, maximumValue));
        }
    }

    public class DOChannelCollection
    {
        private Task owner;

        internal DOChannelCollection(Task owner)
        {
            this.owner = owner;
        }

        public void CreateChannel(string lines, string nameToAssignToLines, ChannelLineGrouping lineGrouping)
        {
            owner.Channels.Add(new Channel(lines, true, 0, 1));
        }
    }

    public class AnalogSingleChannelReader
    {
        private Task task;

        public AnalogSingleChannelReader(DaqStream stream)
        {
            task = stream.Owner;
        }

        public double ReadSingleSample()
        {
            return task.Single().Read();
        }
    }

    public class AnalogSingleChannelWriter
    {
        private Task task;

        public AnalogSingleChannelWriter(DaqStream stream)
        {
            task = stream.Owner;
        }

        /// <summary>A value outside the channel's range is refused, as the device would.</summary>
        public void WriteSingleSample(bool autoStart, double data)
        {
            Channel c = task.Single();
            if (c.Digital || data < c.Min || data > c.Max)
            {
                throw new DaqException(string.Format("{0} is outside the channel's range {1} to {2}.", data, c.Min, c.Max));
            }
            c.Write(data.ToString("R", CultureInfo.InvariantCulture));
        }
    }

    public class DigitalSingleChannelWriter
    {
        private Task task;

        public DigitalSingleChannelWriter(DaqStream stream)
        {
            task = stream.Owner;
        }

        public void WriteSingleSampleSingleLine(bool autoStart, bool data)
        {
            Channel c = task.Single();
            if (!c.Digital)
            {
                throw new DaqException("The channel is not a digital line.");
            }
            c.Write(data ? "1" : "0");
        }
    }
}
