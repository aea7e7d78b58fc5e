/*
 * Keeps one Telnet session: Connect drops any earlier one, opens the socket and logs in, and Login
 * walks the prompts with WaitFor, which polls Receive until a mark, the timeout or a closed peer.
 * Receive strips option negotiation and refuses each request, so callers see only text. Close
 * nulls client and stream, after which Receive gives an empty string and Connected is false; Send
 * needs a successful Connect first.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BurnMac
{
    /// <summary>
    /// Telnet client of one session: logs in with user and password, sends command lines and
    /// collects what the device prints. Option requests are refused and never reach the text.
    /// </summary>
    public class Telnet
    {
        private const byte IAC = 255, DONT = 254, DO = 253, WONT = 252, WILL = 251;
        private TcpClient client;
        private NetworkStream stream;

        //连接并登录，返回 "true"、"false"、"The connect number is limited" 或 "错误 host:port"
        public string Connect(string host, int port, string user, string password, int timeout)
        {
            this.Close();
            try
            {
                this.client = new TcpClient();
                this.client.Connect(host, port);
                this.stream = this.client.GetStream();
                string status = this.Login(user, password, timeout);
                // Any status but "true" closes the socket, so only a good login leaves the session
                // open.
                if (status != "true")
                    this.Close();
                return status;
            }
            catch (Exception ex) when (ex is SocketException || ex is System.IO.IOException)
            {
                this.Close();
                return ex.Message + " " + host + ":" + port;
            }
        }

        private string Login(string user, string password, int timeout)
        {
            // Each wait has its own full timeout, so a login can take up to three timeouts.
            string text = this.WaitFor(timeout, "login:");
            string answer = "";             //密码之后的回复，登录成功时以提示符结尾
            if (text.Contains("login:"))
            {
                this.Send(user, 0);
                text = this.WaitFor(timeout, "Password:");
                if (text.Contains("Password:"))
                {
                    this.Send(password, 0);
                    // Trimmed so a prompt like "# " ends in "#" for the test below; "incorrect" or
                    // a new "login:" ends the wait early on a wrong password.
                    answer = this.WaitFor(timeout, "# ", "$ ", "> ", "incorrect", "login:").TrimEnd();
                }
            }
            // The limit message may come before the prompt or after the password, so both texts
            // are searched.
            if ((text + answer).Contains("limited"))
                return "The connect number is limited";
            return answer.EndsWith("#") || answer.EndsWith("$") || answer.EndsWith(">") ? "true" : "false";
        }

        //读取直到出现任一标记、超时或对端关闭
        private string WaitFor(int timeout, params string[] marks)
        {
            StringBuilder text = new StringBuilder();
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (DateTime.Now < end && this.Connected)
            {
                text.Append(this.Receive());
                string s = text.ToString();
                // Checked ahead of the marks, so a limit message ends any wait at once.
                if (s.Contains("limited"))
                    return s;
                foreach (string mark in marks)
                    if (s.Contains(mark))
                        return s;
                Thread.Sleep(10);
            }
            return text.ToString();
        }

        public bool Connected
        {
            // a socket that reads as ready with nothing to read was closed by the device
            get { return this.client != null && this.client.Connected && !(this.client.Client.Poll(0, SelectMode.SelectRead) && this.client.Available == 0); }
        }

        //发送一行命令，然后等待 wait 毫秒
        public void Send(string command, int wait)
        {
            // Non-ASCII characters go out as '?'; the sleep gives the device time to answer before
            // the next Receive.
            byte[] data = Encoding.ASCII.GetBytes(command + "\r\n");
            this.stream.Write(data, 0, data.Length);
            Thread.Sleep(wait);
        }

        //返回上次读取后收到的全部文本，不阻塞
        public string Receive()
        {
            List<byte> text = new List<byte>();
            while (this.stream != null && this.stream.DataAvailable)
            {
                byte[] data = new byte[4096];
                int n = this.stream.Read(data, 0, data.Length);
                for (int i = 0; i < n; i++)
                {
                    // An IAC whose next byte is not 251 to 254, or that sits too near the end of
                    // the read, is dropped with the one byte after it.
                    if (data[i] != IAC)
                        text.Add(data[i]);
                    else if (i + 2 < n && data[i + 1] >= WILL && data[i + 1] <= DONT)
                    {
                        // IAC WILL/WONT/DO/DONT option: a request is refused
                        if (data[i + 1] == WILL || data[i + 1] == DO)
                        {
                            // E.g. 255 251 1 gets 255 254 1 back; WONT and DONT get no reply, and
                            // all three bytes are left out of the text.
                            byte[] answer = { IAC, data[i + 1] == WILL ? DONT : WONT, data[i + 2] };
                            this.stream.Write(answer, 0, answer.Length);
                        }
                        i += 2;
                    }
                    else
                        i++;
                }
            }
            return Encoding.ASCII.GetString(text.ToArray());
        }

        public void Close()
        {
            if (this.client != null)
                this.client.Close();
            this.client = null;
            this.stream = null;
        }
    }
}
