// Stand-in for the hardware unit (CDT100 MkI, CDT100 MkII, C303D or TIM-1000), not the unit
// itself: it keeps the unit's state and answers the UDP protocol that the driver speaks
// (../shared/PROTOCOL.md), on the loopback.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace UnitStandIn
{
    /// <summary>
    /// What the unit remembers, and what SAVE, LOAD and DEFAULTS copy. Channels and colours
    /// (R, G, B) count from 0 here.
    /// </summary>
    public class UnitState
    {
        public char SwitchAddress = 'A';
        public bool Arm;
        public bool[] Phantom = { true, false, false, false };
        public bool Identify;
        public bool[,] Led;
        public int[,] Level;
        public int Apt = 3;
        public bool Tracking = true;
        public bool NoiseSup;
        public int[] Eq = new int[3];

        public UnitState(int channels, int maxLevel)
        {
            this.Led = new bool[channels, 3];
            this.Level = new int[channels, 3];
            for (int ch = 0; ch < channels; ch++)
            {
                this.Led[ch, 0] = true;
                for (int colour = 0; colour < 3; colour++)
                    this.Level[ch, colour] = maxLevel;
            }
        }

        public UnitState Copy()
        {
            UnitState copy = (UnitState)this.MemberwiseClone();
            copy.Phantom = (bool[])this.Phantom.Clone();
            copy.Led = (bool[,])this.Led.Clone();
            copy.Level = (int[,])this.Level.Clone();
            copy.Eq = (int[])this.Eq.Clone();
            return copy;
        }
    }

    public class Unit : IDisposable
    {
        private const string Colours = "RGB";

        private readonly int deviceType;
        private readonly int channels;
        private readonly int switches;
        private readonly int maxLevel;
        private readonly object sync = new object();
        private Socket socket;
        private UnitState saved;
        private EndPoint buttonReports;

        public int Port { get; private set; }
        public UnitState State;
        /// <summary>
        /// Button switch states by channel and switch, counting from 0; physical, so presets
        /// leave them alone.
        /// </summary>
        public bool[,] Switch;
        /// <summary>
        /// Each command received ("&lt;- ...") and each datagram sent ("-&gt; ...").
        /// </summary>
        public event Action<string> Log;

        /// <param name="deviceType">0 CDT100 MkI, 1 CDT100 MkII, 2 C303D, 3 TIM-1000.</param>
        /// <param name="port">UDP port on the loopback; 0 takes a free one.</param>
        /// <param name="brightnessType">TIM-1000 only: 0 standard (RGB levels), 1 duty cycle.</param>
        public Unit(int deviceType, int port, int brightnessType)
        {
            this.deviceType = deviceType;
            this.Port = port;
            this.channels = deviceType == 3 ? 15 : deviceType == 2 ? 1 : 4;
            this.switches = deviceType == 1 ? 3 : 1;
            bool rgb = deviceType == 1 || (deviceType == 3 && brightnessType == 0);
            this.maxLevel = rgb ? 255 : 100;
            this.State = new UnitState(this.channels, this.maxLevel);
            this.Switch = new bool[this.channels, this.switches];
        }

        public void Start()
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            s.Bind(new IPEndPoint(IPAddress.Loopback, this.Port));
            this.Port = ((IPEndPoint)s.LocalEndPoint).Port;
            this.socket = s;
            Task.Run(() => this.ReceiveLoop(s));
        }

        /// <summary>
        /// Closes the socket: from then on the unit answers nothing until Start.
        /// </summary>
        public void Stop()
        {
            Socket s = this.socket;
            this.socket = null;
            if (s != null)
                s.Dispose();
        }

        public void Dispose()
        {
            this.Stop();
        }

        public void Press(int button)
        {
            this.SetButton(button, true);
        }

        public void Release(int button)
        {
            this.SetButton(button, false);
        }

        /// <summary>
        /// Sets the switch behind a button, numbered as the unit numbers them, and reports it to
        /// the address that SASIP gave.
        /// </summary>
        private void SetButton(int button, bool state)
        {
            lock (this.sync)
            {
                int ch = button - 1, sw = 0;
                if (this.switches == 3 && button > 4)
                {
                    ch = (button - 5) / 2;
                    sw = (button - 5) % 2 + 1;
                }
                this.Switch[ch, sw] = state;
                if (this.buttonReports != null)
                    this.Send(string.Format("BSTATUS B{0}={1}", button, state ? 1 : 0), this.buttonReports);
            }
        }

        private async Task ReceiveLoop(Socket s)
        {
            byte[] data = new byte[2048];
            while (true)
            {
                SocketReceiveFromResult result;
                try
                {
                    result = await s.ReceiveFromAsync(new ArraySegment<byte>(data), SocketFlags.None, new IPEndPoint(IPAddress.Any, 0));
                }
                catch (Exception)
                {
                    return;
                }
                string text = Encoding.ASCII.GetString(data, 0, result.ReceivedBytes);
                foreach (string line in text.Split('\r', '\n', '\0'))
                {
                    if (line.Length == 0)
                        continue;
                    lock (this.sync)
                    {
                        this.Write("<- " + line);
                        this.Send(this.Answer(line.Trim()), result.RemoteEndPoint);
                    }
                }
            }
        }

        private void Send(string reply, EndPoint to)
        {
            Socket s = this.socket;
            if (s == null)
                return;
            this.Write("-> " + reply);
            s.SendTo(Encoding.ASCII.GetBytes(reply + "\r\0"), to);
        }

        private void Write(string line)
        {
            Action<string> log = this.Log;
            if (log != null)
                log(line);
        }

        private static int Flag(bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>
        /// The channels a command names: channel 0 is every channel.
        /// </summary>
        private IEnumerable<int> Channels(int channel)
        {
            for (int ch = 0; ch < this.channels; ch++)
                if (channel == 0 || channel == ch + 1)
                    yield return ch;
        }

        /// <summary>
        /// Changes the state as the command says and gives the reply text, computed from the
        /// state; NACK for a command the unit does not know.
        /// </summary>
        private string Answer(string command)
        {
            string[] word = command.Split(' ');
            UnitState state = this.State;
            try
            {
                switch (word[0])
                {
                    case "VERSION":
                        return "ACK VERSION 1.0";
                    case "SMKMD":
                        return "ACK SMKMD " + int.Parse(word[1]);
                    case "SASIP":
                        this.buttonReports = IPEndPoint.Parse(word[1]);
                        return "ACK SASIP " + word[1];
                    case "GAS":
                        return "ACK GAS " + state.SwitchAddress;
                    case "GARMC":
                        return "ACK GARMC " + Flag(state.Arm);
                    case "SARMC":
                        state.Arm = int.Parse(word[1]) == 1;
                        return "ACK SARMC " + Flag(state.Arm);
                    case "QUERY":
                        return string.Format("ACK QUERY PP1={0} PP2={1} PP3={2} PP4={3} ID={4}", OnOff(state.Phantom[0]), OnOff(state.Phantom[1]), OnOff(state.Phantom[2]), OnOff(state.Phantom[3]), OnOff(state.Identify));
                    case "PP":
                    {
                        int channel = int.Parse(word[1]);
                        for (int i = 0; i < 4; i++)
                            if (channel == 0 || channel == i + 1)
                                state.Phantom[i] = int.Parse(word[2]) == 1;
                        return string.Format("ACK PP {0} {1}", channel, int.Parse(word[2]));
                    }
                    case "GCH32":
                    case "GTS":
                    case "GCH32B":
                    case "GTSB":
                    case "GRGB":
                        return this.List(word[0], int.Parse(word[1]));
                    case "SCH32":
                    case "STS":
                    case "SCH32B":
                    case "STSB":
                    {
                        int channel = int.Parse(word[1]);
                        string[] pair = word[2].Split('=');
                        int colour = Colours.IndexOf(pair[0]), value = int.Parse(pair[1]);
                        if (colour < 0 || pair[0].Length != 1)
                            return "NACK";
                        foreach (int ch in this.Channels(channel))
                            if (word[0].EndsWith("B"))
                                state.Level[ch, colour] = value;
                            else
                                state.Led[ch, colour] = value == 1;
                        return string.Format("ACK {0} {1} {2}={3}", word[0], channel, pair[0], value);
                    }
                    case "SRGB":
                    {
                        int channel = int.Parse(word[1]);
                        foreach (int ch in this.Channels(channel))
                            for (int colour = 0; colour < 3; colour++)
                                state.Level[ch, colour] = int.Parse(word[2 + colour]);
                        return string.Format("ACK SRGB {0} {1} {2} {3}", channel, int.Parse(word[2]), int.Parse(word[3]), int.Parse(word[4]));
                    }
                    case "SAVE":
                        this.saved = state.Copy();
                        return "ACK SAVE " + int.Parse(word[1]);
                    case "LOAD":
                        if (this.saved != null)
                            this.State = this.saved.Copy();
                        return "ACK LOAD " + int.Parse(word[1]);
                    case "ID":
                        state.Identify = int.Parse(word[1]) == 1;
                        return "ACK ID " + Flag(state.Identify);
                    case "FU":
                        return "ACK FU";
                    case "DEFAULTS":
                        this.State = new UnitState(this.channels, this.maxLevel);
                        return "ACK DEFAULTS";
                    case "APT":
                        if (word.Length > 1)
                            state.Apt = int.Parse(word[1]);
                        return "ACK APT " + state.Apt;
                    case "TRACKING":
                        if (word.Length > 1)
                            state.Tracking = int.Parse(word[1]) == 1;
                        return "ACK TRACKING " + Flag(state.Tracking);
                    case "NOISESUP":
                        if (word.Length > 1)
                            state.NoiseSup = int.Parse(word[1]) == 1;
                        return "ACK NOISESUP " + Flag(state.NoiseSup);
                    case "EQ":
                    {
                        int band = int.Parse(word[1]);
                        if (word.Length > 2)
                            state.Eq[band] = int.Parse(word[2]);
                        return string.Format("ACK EQ {0} {1}", band, state.Eq[band]);
                    }
                }
            }
            catch (Exception)
            {
            }
            return "NACK";
        }

        private static string OnOff(bool value)
        {
            return value ? "ON" : "OFF";
        }

        /// <summary>
        /// The LED list replies: state with switches (GCH32, GTS), levels on the unit's 10..100
        /// scale (GCH32B, GTSB) or on the 0..255 scale (GRGB). The CDT100 MkI has red and green
        /// only.
        /// </summary>
        private string List(string command, int channel)
        {
            StringBuilder reply = new StringBuilder(string.Format("ACK {0} {1}", command, channel));
            int colours = command.StartsWith("GCH32") ? 2 : 3;
            foreach (int ch in this.Channels(channel))
            {
                int n = ch + 1;
                if (command == "GRGB")
                {
                    reply.AppendFormat(" CH{0} {1} {2} {3}", n, this.State.Level[ch, 0], this.State.Level[ch, 1], this.State.Level[ch, 2]);
                    continue;
                }
                for (int colour = 0; colour < colours; colour++)
                {
                    int value = command.EndsWith("B") ? this.State.Level[ch, colour] : Flag(this.State.Led[ch, colour]);
                    reply.AppendFormat(" CH{0}{1}={2}", n, Colours[colour], value);
                }
                if (command == "GCH32B" || (command == "GTSB" && this.deviceType != 3))
                    continue;
                if (this.switches == 3)
                    for (int sw = 0; sw < 3; sw++)
                        reply.AppendFormat(" CH{0}SC{1}={2}", n, sw + 1, Flag(this.Switch[ch, sw]));
                else
                    reply.AppendFormat(" CH{0}SC={1}", n, Flag(this.Switch[ch, 0]));
            }
            return reply.ToString();
        }
    }
}
