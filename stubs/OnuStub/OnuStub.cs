// Stand-in for the ONU device (a fibre modem) that BurnMac logs into over Telnet on port 23.
// It is not the device's software: it keeps the tag table, the language setting, the FXS line and
// the EEPROM's PON program, and answers the shell commands that BurnMac sends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace OnuStub
{
    public class Onu
    {
        // the tags in the order of `sismac show`
        static readonly int[] Ids = { 768, 512, 32769, 256, 2176, 2177, 2180, 2178, 2179, 2181, 2182, 2183, 2184 };
        static readonly string[] Names = { "OUI", "SN", "MAC1", "MAC2", "GPONSN1", "GPONSN2", "LOID", "PONPASSWD", "LinkStatus", "LOIDPASSWD", "EPONSN", "MODEL", "VERSIONMODE" };

        public string User = "admin", Password = "admin";
        public bool Gpon;                                   // EEPROM holds the GPON program, else EPON
        public bool NoTagTable;                             // the tag partition is missing: `sismac show` lists nothing
        public readonly Dictionary<int, byte[]> Table = new Dictionary<int, byte[]>();
        public string Language;                             // saved by `sidbg 1 DB save`
        public readonly List<List<string>> Sessions = new List<List<string>>();   // lines each login received
        string language;
        bool module;                                        // GN25L95.ko loaded
        TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();

        public void Start(string address)
        {
            this.listener = new TcpListener(IPAddress.Parse(address), 23);
            this.listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            this.listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = this.listener.AcceptTcpClient();
                        lock (this) this.clients.Add(client);
                        new Thread(() => this.Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            this.listener.Stop();
            lock (this) this.clients.ForEach(c => c.Close());
        }

        public List<string> LastSession
        {
            get { lock (this) return this.Sessions.Count == 0 ? new List<string>() : new List<string>(this.Sessions.Last()); }
        }

        void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                Write(stream, "\xff\xfb\x01\xff\xfb\x03login: ");        // IAC WILL ECHO, IAC WILL SUPPRESS-GO-AHEAD
                string user = ReadLine(stream);
                Write(stream, "Password: ");
                if (user != this.User || ReadLine(stream) != this.Password)
                {
                    Write(stream, "\r\nLogin incorrect\r\n");
                    return;
                }
                List<string> received = new List<string>();
                lock (this) this.Sessions.Add(received);
                Write(stream, "\r\n# ");
                string line;
                while ((line = ReadLine(stream)) != null)
                {
                    lock (this) received.Add(line.Trim());
                    bool drop;
                    string reply = this.Answer(line.Trim(), out drop);
                    Write(stream, line + "\r\n" + reply + (drop ? "" : "# "));
                    if (drop)
                        return;
                }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is ObjectDisposedException || ex is InvalidOperationException) { }
            finally
            {
                client.Close();
            }
        }

        string Answer(string command, out bool drop)
        {
            drop = false;
            string[] w = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string all = string.Join(" ", w);
            lock (this)
            {
                if (w.Length == 0)
                    return "";
                if (all == "sismac show")
                    return this.NoTagTable ? "sismac: cannot open /tagparam\r\n" : this.Show();
                if (w[0] == "sismac" && w.Length >= 3 && (w[1] == "1" || w[1] == "3"))
                {
                    int id;
                    if (!int.TryParse(w[2], out id) || !Ids.Contains(id))
                        return "sismac: tag " + w[2] + " not found\r\n";
                    if (w[1] == "3")
                        this.Table.Remove(id);
                    else
                    {
                        string value = string.Join(" ", w.Skip(3));
                        if ((id == 32769 || id == 256) && !Regex.IsMatch(value, "^[0-9A-Fa-f]{12}$"))
                            return "sismac: bad mac " + value + "\r\n";
                        this.Table[id] = id == 32769 || id == 256
                            ? Enumerable.Range(0, 6).Select(i => Convert.ToByte(value.Substring(2 * i, 2), 16)).ToArray()
                            : Encoding.ASCII.GetBytes(value);
                    }
                    return "sismac: tag " + id + (w[1] == "1" ? " set" : " cleared") + " success\r\n";
                }
                if (all.StartsWith("sidbg 1 DB set UserIF 0 'Language' ") && w.Length == 8)
                {
                    this.language = w[7].Trim('\'');
                    return "DB set success\r\n";
                }
                if (all == "sidbg 1 DB save")
                {
                    this.Language = this.language;
                    return "DB save success\r\n";
                }
                if (all == "sidbg 1 DB reset" || all == "reboot")
                {
                    // the device restarts: the session drops and loaded modules are gone
                    if (w[0] == "sidbg")
                        this.Language = this.language = null;
                    this.module = false;
                    drop = true;
                    return "";
                }
                if (all == "sidbg 2 BoardControl vt fxs 0 1")
                    return "fxs 0: ringing\r\n";
                if (all == "sidbg 2 BoardControl vt stop 0 1")
                    return "fxs 0: idle\r\n";
                if (w[0] == "insmod" && w.Length == 2)
                {
                    this.module |= w[1].EndsWith("/GN25L95.ko");
                    return "";
                }
                if (w[0] == "bobtest")
                {
                    if (!this.module)
                        return "bobtest: GN25L95 is not loaded\r\n";
                    if (all == "bobtest read_reg 162 186")
                        return "162 186 " + (this.Gpon ? "10" : "90") + "\r\n";
                    return all + ": ok\r\n";
                }
                return w[0] + ": not found\r\n";
            }
        }

        // one line a tag, in the layout whose offsets BurnMac reads
        string Show()
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < Ids.Length; i++)
            {
                byte[] value;
                if (this.Table.TryGetValue(Ids[i], out value))
                    text.AppendFormat("{0,12} ID: {1,5}  Len: {2,3}  {3}\r\n", Names[i], Ids[i], value.Length, BitConverter.ToString(value).Replace('-', ' '));
                else
                    text.AppendFormat("{0,12} ID: {1,5} is not found\r\n", Names[i], Ids[i]);
            }
            return text.ToString();
        }

        static void Write(NetworkStream stream, string text)
        {
            byte[] data = text.Select(c => (byte)c).ToArray();
            stream.Write(data, 0, data.Length);
        }

        // a line without its CR, with the client's option answers (IAC x y) left out; null at the end
        static string ReadLine(NetworkStream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != -1 && b != '\n')
            {
                if (b == 0xff)
                {
                    stream.ReadByte();
                    stream.ReadByte();
                }
                else if (b != '\r' && b != 0)
                    line.Append((char)b);
            }
            return b == -1 && line.Length == 0 ? null : line.ToString();
        }

        // OnuStub [address] [--user U] [--password P] [--gpon]
        public static void Main(string[] args)
        {
            Onu onu = new Onu();
            string address = args.Length > 0 && !args[0].StartsWith("--") ? args[0] : "127.0.0.1";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--user" && i + 1 < args.Length)
                    onu.User = args[++i];
                else if (args[i] == "--password" && i + 1 < args.Length)
                    onu.Password = args[++i];
                else if (args[i] == "--gpon")
                    onu.Gpon = true;
            }
            onu.Start(address);
            Console.WriteLine("ONU stand-in listening on " + address + ":23 (user " + onu.User + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
