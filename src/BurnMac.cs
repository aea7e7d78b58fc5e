/*
 * Provides the form's helpers: a log pane that grows and trims itself, enabling of the three main
 * buttons, and routines that each compute a successor value from a string. MAC addresses step as a
 * 48-bit hex number, a derived MAC shifts the first octet, serials step their digits after a
 * four-character prefix, and logical IDs step the number after a dash. Dowhile polls a target with
 * ping and reads the shared stop field, which lets it give up early.
 */
using System;
using System.Text.RegularExpressions;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Data;
using System.Windows.Forms;

namespace BurnMac
{
    public partial class BurnMac : System.Windows.Forms.Form
    {
        private Bast bast = new Bast();

        public String file = null;
        public int startport;
        public int endport;
        /// <summary>
        /// Read by Dowhile before each attempt; setting it true makes the wait return false.
        /// </summary>
        public bool stop = false;

        public BurnMac()
        {
            InitializeComponent();
        }

        #region 中间窗口代理，用来显示动态信息

        private delegate void SetTextCallBack(string text);

        public void SetText_Window(Object str)
        {
            text_window.AppendText((string)str);
            // The newline goes on through Text after AppendText, so each call ends with a line
            // break.
            text_window.Text += Environment.NewLine;
            Application.DoEvents();
            text_window.ScrollToCaret();
            text_window.Focus(); //获取焦点
            text_window.Select(text_window.TextLength, 0);
            text_window.ScrollToCaret();
            // Once the text reaches 25000 characters, the oldest 2500 are dropped to bound the
            // log.
            if (text_window.Text.Length >= 25000)
                text_window.Text = text_window.Text.Remove(0, 2500);
        }//SetText_Window

        //启用或禁用按钮
        public void Enable(bool enabled)
        {
            button_show.Enabled = enabled;
            button_Link.Enabled = enabled;
            button_star.Enabled = enabled;
        }
        #endregion

        //生成新的MAC地址并返回。
        public String MacNext(String str)
        {
            if (str.IndexOf(":") != -1)
            {
                // Only the first six colon-separated parts are joined, so the input needs at least
                // six groups.
                String[] temp = System.Text.RegularExpressions.Regex.Split(str, ":");
                str = "";
                for (int i = 0; i < 6; i++) str += temp[i];
            }
            // The result is lowercase hex padded back to 12 digits; "00:11:22:33:44:FF" becomes
            // "00:11:22:33:45:00".
            str = Convert.ToString(Convert.ToInt64(str, 16) + 1, 16);
            int length = str.Length;
            if (str.Length < 12)
                for (int i = 0; i < (12 - length); i++)
                    str = "0" + str;
            for (int i = 10; i > 0; i -= 2)
                str = str.Insert(i, ":");
            return str;
        }//MacNext(string str)

        //生成APMAC地址并返回
        public String WifiMac(String str, int mode)
        {
            String[] temp = System.Text.RegularExpressions.Regex.Split(str, ":");
            str = "";
            // Mode 1 adds 2 and mode 2 adds 10 to the first octet only; "00:11:22:33:44:55" gives
            // "02:…" or "0a:…".
            if (mode == 1)
                str = Convert.ToString(Convert.ToInt64(temp[0], 16) + 2L, 16).PadLeft(2, '0')
                        + temp[1] + temp[2] + temp[3] + temp[4] + temp[5];
            else if (mode == 2)
                str = Convert.ToString(Convert.ToInt64(temp[0], 16) + 10L, 16).PadLeft(2, '0')
                        + temp[1] + temp[2] + temp[3] + temp[4] + temp[5];

            for (int i = 10; i > 0; i -= 2)
                str = str.Insert(i, ":");
            return str;
        }//WifiMac(String str, int mode)

        //生成下一串SN。
        public String SnNext(String str)
        {
            // The first four characters are a fixed prefix; the rest is stepped in decimal and
            // zero-padded to the old length, so "ABCD0099" becomes "ABCD0100".
            String str1 = str.Substring(4);
            int i, j;
            j = str.Length;
            str1 = Convert.ToString(Convert.ToInt64(str1, 10) + 1, 10);
            int pad = j - 4 - str1.Length;
            for (i = 0; i < pad; i++)
                str1 = "0" + str1;
            str = str.Substring(0, 4) + str1;
            return str;
        }//SnNext(String str)

        //生成下一串逻辑标识
        public String EnNext(String str)
        {
            String str1, str2;
            // Only the text after the first dash is stepped, and only if bast.IsNumber accepts it;
            // "LOID-41" becomes "LOID-42", other text returns unchanged.
            if (str.IndexOf("-") > -1)
                str1 = str.Substring(str.IndexOf("-") + 1, str.Length - str.IndexOf("-") - 1);
            else
                str1 = str;
            if (bast.IsNumber(str1))
                str1 = Convert.ToString(Convert.ToInt32(str1) + 1);

            if (str.IndexOf("-") > -1)
                str2 = str.Substring(0, str.IndexOf("-") + 1) + str1;
            else
                str2 = str1;

            return str2;
        }//EnNext(String str)

        //PING设备MAC,等待目标上线或下线
        public bool Dowhile(string str, bool online)
        {
            int i = 0;
            while (i < 2)
            {
                if (stop == true)
                    return false;
                // The ARP cache is cleared before each ping.
                bast.Execute("arp -d");
                bast.Sleep(50);
                // online true waits for a reply, false waits for silence; after two misses it still
                // returns true, and only stop gives false.
                if (XoR(!online, bast.ping(str, 1)) == true)
                    return true;
                i++;
            }
            return true;
        }

        //异或
        public bool XoR(bool A, bool B)
        {
            // True when exactly one input is true; Dowhile uses it so the ping result counts
            // directly when online is true and inverted when false.
            return (A && !B) || (!A & B);
        }
    }
}
