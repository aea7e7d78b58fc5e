/*
 * Runs a command without a window, pauses the thread, pings a host and checks MAC and digit text;
 * the methods keep no state, so one instance serves any caller.
 */
using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Threading;

namespace BurnMac
{
    /// <summary>
    /// Helpers of the form: runs system commands, waits, pings the ONU and checks MAC and number
    /// text.
    /// </summary>
    public class Bast
    {
        //运行命令并返回其输出，不显示窗口
        public string Execute(string command)
        {
            // Only the first space splits the program from its arguments, so "ping -n 1 x" starts
            // ping with "-n 1 x".
            string[] parts = command.Split(new char[] { ' ' }, 2);
            ProcessStartInfo info = new ProcessStartInfo(parts[0], parts.Length > 1 ? parts[1] : "");
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                // All of stdout comes first and then all of stderr, never interleaved.
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        public void Sleep(int ms)
        {
            Thread.Sleep(ms);
        }

        //最多ping count次，收到回复即返回true
        public bool ping(string host, int count)
        {
            using (Ping ping = new Ping())
            {
                // Up to count tries of 1000 ms each; a try that throws PingException counts as a
                // miss, and a count of zero gives false at once.
                for (int i = 0; i < count; i++)
                {
                    try
                    {
                        if (ping.Send(host, 1000).Status == IPStatus.Success)
                            return true;
                    }
                    catch (PingException)
                    {
                    }
                }
            }
            return false;
        }

        //非空且只含十进制数字
        public bool IsNumber(string str)
        {
            return Regex.IsMatch(str, "^[0-9]+$");
        }

        //格式 xx:xx:xx:xx:xx:xx，x为16进制数
        public bool IsMac(string str)
        {
            return Regex.IsMatch(str, "^[0-9A-Fa-f]{2}(:[0-9A-Fa-f]{2}){5}$");
        }

        //第一字节的第二位为奇数：广播或组播地址
        public bool IsBroadcast(string str)
        {
            // The second hex digit of the first octet holds its group bit: "01:00:5E:..." gives 1,
            // odd, so true; "02:..." gives 2, so false. Check IsMac first, since a short or
            // non-hex string throws.
            return Convert.ToInt32(str.Substring(1, 1), 16) % 2 == 1;
        }

        //去掉分隔符，转成12位大写16进制数
        public string MacToMac(string str)
        {
            return str.Replace(":", "").ToUpper();
        }
    }
}
