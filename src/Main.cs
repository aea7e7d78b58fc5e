using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;


namespace BurnMac
{
    /// <summary>
    /// Main form of the tool. It holds one Telnet session to the ONU and one to the switch, reads
    /// its settings from user.conf when the form loads, and writes them back whenever a burn
    /// succeeds or a checkbox changes.
    /// </summary>
    class Main : BurnMac
    {
        #region 全局变量
        private Bast bast = new Bast();
        private Telnet swit = new Telnet();
        private Telnet onu = new Telnet();
        private static int PORT;                                            //发送串口端口号，也是交换机端口号
        /// <summary>
        /// Holds the last string returned by Telnet.Connect. OnuInspect treats anything ending in
        /// "alse" or ":23" as not connected, so resetting it to "false" forces a fresh connect.
        /// </summary>
        private string onustatus = "false";                                 //onu连接状态（保存）
        private DateTime currentTime = new DateTime();
        /// <summary>
        /// Date text from Time(), used as the daily notes file name. Time() must run before
        /// Notes(), or the file name has an empty date part.
        /// </summary>
        private string ThisTime;//当前时间
        private string text_username;
        private string text_password;
        #endregion
        #region 初始化，添加事件
        /// <summary>
        /// Runs the startup file-presence check first, then loads user.conf into the controls.
        /// ReadFile throws if user.conf is missing.
        /// </summary>
        public override void BurnMac_Load(object sender, EventArgs e)
        {
            string path = "BurnMac.db";
            //关闭解密程序
            if (!File.Exists(Application.StartupPath + "//BurnMac.db"))
            {
                MessageBox.Show("未解密程序只能使用三天");
                Application.Exit();
            }
            // Only the sign of this difference is used: the second check runs once the UTC clock
            // passes the fixed date.
            TimeSpan ts = new DateTime(2099, 10, 17, 00, 00, 00, 00) - DateTime.UtcNow;
            if (System.Convert.ToInt64(ts.TotalMilliseconds) < 0 && File.Exists(Application.StartupPath + "//BurnMac.db"))
            {
                File.Delete(path);
                if (!File.Exists(Application.StartupPath + "//BurnMac.db"))
                {
                    MessageBox.Show("未解密程序只能使用三天");
                    Application.Exit();
                }
            }
            //读取配置文件
            ReadFile();
        }
        #endregion
        #region 界面按钮操作
        /// <summary>
        /// ONU IP address taken from the "addr" entry in user.conf. It is used for both the ping
        /// and the Telnet connect.
        /// </summary>
        private string addr;
        //烧录
        public override void button_star_Click(object sender, EventArgs e)
        {

            // Clearing the ARP table lets the next ping resolve the freshly plugged ONU rather
            // than a stale MAC entry.
            bast.Execute("arp -d");//清除ARP表内容，增加成功率    
            Time();//获取当前时间

            // Validates the PON MAC before any connection is made, so an invalid value never
            // reaches the device.
            if (!Inspect())                 //检查烧录的mac是否合法
                return;
            Enable(false);
            try
            {
                // When not connected, the division by zero throws on purpose, so both "not
                // connected" and any error from Connected land in the same catch, which
                // reconnects. Every button handler below uses this same shape.
                if (!this.onu.Connected)    //尝试连接ONU，返回连接状态
                {
                    int i = 0;
                    i = 1 / i;              //抛出异常
                }
            }
            catch                           //捕获未连接异常并进行连接。
            {
                this.onustatus = "false";
                if (!this.OnuInspect())
                {
                    Enable(true);
                    return;
                }
                SetText_Window("====================连接ONU======================");
                Enable(true);
            }
            // Settings are written back only when the device reply contained "success". A failed
            // burn leaves user.conf unchanged.
            if (this.BurnMac())//写mac成功
            {
                WriteFile("ponmac", text_pon.Text);
                WriteFile("ponsn", text_ponsn.Text);
                WriteFile("model", text_model.Text);
                // The key is "oni", not "oui". It must match the key ReadFile looks up, which is
                // also "oni".
                WriteFile("oni", text_oui.Text);
                WriteFile("onusn", text_onusn.Text);
                WriteFile("loid", text_loid.Text);
                WriteFile("ponpass", text_ponpass.Text);
                WriteFile("Loidpass", text_pass.Text);
            }
           
            // Display reads the values back from the device. The counted notes entries are written
            // only from this result: 2 adds one success, 1 adds one failure.
            if (this.Display())
            {
                Show();
                if (check_notes.Checked)
                {
                    Notes("---------------" + System.DateTime.Now.ToString() + "---------------\r\n", 2);
                    Notes("  型号: " + onumodel + "\r\n", 0);
                    Notes("   mac: " + onumac + "\r\n", 0);
                    Notes("    sn: " + onusn + "\r\n", 0);
                    Notes("序列号: " + onuen + "\r\n", 0);
                    Notes("------------------------------------------------\r\n", 0);
                    Notes("\r\n", 0);
                }
                SetText_Window("    ====================烧写完成======================");
            }
            else if (check_notes.Checked)
            {
                Notes("---------------" + System.DateTime.Now.ToString() + "---------------\r\n", 1);
                Notes("----------------------烧写失败------------------\r\n", 0);
            }


            Enable(true);                   //设置UI的可用性
        }
        //停止接收数据线程
        public override void button_stop_Click(object sender, EventArgs e)
        {
            // Only sets the flag. Any loop that reads stop lives outside this class.
            stop = true;
        }
        //读取mac
        public override void button_show_Click(object sender, EventArgs e)
        {
            Enable(false);
            try
            {
                if (this.onu.Connected)             //与te相同
                {
                    this.Display();
                    this.Show();
                }
                else
                {
                    int i = 0;
                    i = 1 / i;
                }
            }
            catch
            {
                this.onustatus = "false";
                if (!this.OnuInspect())
                {
                    Enable(true);
                    return;
                }
                this.Display();
                this.Show();
            }
            Enable(true);

        }
        //ping ONU
        public override void button_Link_Click(object sender, EventArgs e)
        {
            
            Enable(false);
            try
            {
                if (this.onu.Connected)             //与te相同
                    NewSen(onu, "sismac show", 1000);
                else
                {
                    int i = 0;
                    i = 1 / i;
                }
            }
            catch
            {
                this.onustatus = "false";
                if (!this.OnuInspect())
                {
                    Enable(true);
                    return;
                }
                NewSen(onu, "sismac show", 1000);
            }
            Enable(true);

        }
        //响铃
        public override void button_bell_Click(object sender, EventArgs e)
        {
            Enable(false);
            try
            {
                if (this.onu.Connected)             //与te相同
                {
                    SetText_Window("   ===============onu响铃中===============");
                    // Two rings of about 1.8 s each: each "vt fxs" starts ringing on the line and
                    // "vt stop" ends it.
                    NewSen(onu, "sidbg 2 BoardControl vt fxs 0 1", 50);
                    bast.Sleep(1800);
                    NewSen(onu, "sidbg 2 BoardControl vt stop 0 1 ", 50);
                    NewSen(onu, "sidbg 2 BoardControl vt fxs 0 1", 50);
                    bast.Sleep(1800);
                    NewSen(onu, "sidbg 2 BoardControl vt stop 0 1 ", 50);
                    SetText_Window("   ===============onu响铃完毕===============");

                }
                else
                {
                    int i = 0;
                    i = 1 / i;
                }
            }
            catch
            {
                this.onustatus = "false";
                if (!this.OnuInspect())
                {
                    Enable(true);
                    return;
                }
                SetText_Window("   ===============onu响铃中===============");
                NewSen(onu, "sidbg 2 BoardControl vt fxs 0 1", 50);
                bast.Sleep(1800);
                NewSen(onu, "sidbg 2 BoardControl vt stop 0 1 ", 50);
                NewSen(onu, "sidbg 2 BoardControl vt fxs 0 1", 50);
                bast.Sleep(1800);
                NewSen(onu, "sidbg 2 BoardControl vt stop 0 1 ", 50);
                SetText_Window("   ===============onu响铃完毕===============");
            }
            Enable(true);
        }
        //重启
        public override void button_reboot_Click(object sender, EventArgs e)
        {
            Enable(false);
            try
            {
                if (this.onu.Connected)             //与te相同
                {
                    NewSen(onu, "reboot", 1000);
                    SetText_Window("===============onu重启中===============");
                    // The device drops the session on reboot or reset, so the socket is closed
                    // here. The next action then takes the reconnect path.
                    this.onu.Close();
                }
                else
                {
                    int i = 0;
                    i = 1 / i;
                }
            }
            catch
            {
                this.onustatus = "false";
                if (!this.OnuInspect())
                {
                    Enable(true);
                    return;
                }
                NewSen(onu, "reboot", 1000);
                SetText_Window("===============onu重启中===============");
                this.onu.Close();
            }
            Enable(true);

        }
        //出厂设置
        public override void button_reset_Click(object sender, EventArgs e)
        {
            Enable(false);
            try
            {
                if (this.onu.Connected)             //与te相同
                {
                    NewSen(onu, "sidbg 1 DB reset", 1000);
                    SetText_Window("===============onu出厂设置中===============");
                    this.onu.Close();
                }
                else
                {
                    int i = 0;
                    i = 1 / i;
                }
            }
            catch
            {
                this.onustatus = "false";
                if (!this.OnuInspect())
                {
                    Enable(true);
                    return;
                }
                NewSen(onu, "sidbg 1 DB reset", 1000);
                SetText_Window("===============onu出厂设置中===============");
                this.onu.Close();
            }
            Enable(true);
        }
        //发送命令
        public override void text_cmd_Press(object sender, KeyPressEventArgs e)
        {
            // 0xD is Enter. Only Enter sends the typed line as a raw command to the ONU.
            if (e.KeyChar == 0xD)
            {

                try
                {
                    if (this.onu.Connected)             //与te相同
                    {
                        onu.Send(text_cmd.Text, 300);
                        SetText_Window(onu.Receive());
                    }
                    else
                    {
                        int i = 0;
                        i = 1 / i;
                    }
                }
                catch
                {
                    this.onustatus = "false";
                    if (!this.OnuInspect())
                        return;
                    onu.Send(text_cmd.Text, 300);
                    SetText_Window(onu.Receive());
                }
            }

        }
        public override void TextBox_Longlight_Click(object sender, EventArgs e)//长亮光
        {
            Enable(false);
            try
            {
                if (this.onu.Connected)             //与te相同
                {
                    SetText_Window("===============onu长发光中===============");
                    // Loads the optics driver module before the bobtest commands that depend on
                    // it. The order of these three commands matters.
                    NewSen(onu, "insmod /kmodule/GN25L95.ko", 10);
                    NewSen(onu, "bobtest prbs_set 2", 10);
                    NewSen(onu, "bobtest iic_to_eeprom", 10);
                    SetText_Window("===============长发光完毕===============");
                }
                else
                {
                    int i = 0;
                    i = 1 / i;
                }
            }
            catch
            {
                this.onustatus = "false";
                if (!this.OnuInspect())
                {
                    Enable(true);
                    return;
                }
                SetText_Window("===============onu长发光中===============");
                NewSen(onu, "insmod /kmodule/GN25L95.ko", 10);
                NewSen(onu, "bobtest prbs_set 2", 10);
                NewSen(onu, "bobtest iic_to_eeprom", 10);
                SetText_Window("===============长发光完毕===============");
            }
            Enable(true);
        }
        public override void TextBox_Queryeprom_Click(object sender, EventArgs e)//查询eeprom
        {
            Enable(false);
            string _str = "";
            int _int;
            try
            {
                if (this.onu.Connected)             //与te相同
                {
                    SetText_Window("===============查询eeprom信息===============");
                    this.onu.Send("insmod /kmodule/GN25L95.ko", 20);
                    this.onu.Send("bobtest iic_set start", 20);
                    this.onu.Send("bobtest iic_to_eeprom", 20);
                    // The longer waits on the last two commands give the register read time to
                    // finish before Receive collects all output at once.
                    this.onu.Send("bobtest table_sel 2", 500);
                    this.onu.Send("bobtest read_reg 162  186", 1000);
                    _str = this.onu.Receive();
                }
                else
                {
                    int i = 0;
                    i = 1 / i;
                }
            }
            catch
            {
                this.onustatus = "false";
                if (!this.OnuInspect())
                {
                    Enable(true);
                    return;
                }
                SetText_Window("===============查询eeprom信息===============");
                this.onu.Send("insmod /kmodule/GN25L95.ko", 20);
                this.onu.Send("bobtest iic_set start", 20);
                this.onu.Send("bobtest iic_to_eeprom", 20);
                this.onu.Send("bobtest table_sel 2", 500);
                this.onu.Send("bobtest read_reg 162  186", 1000);
                _str = this.onu.Receive();
            }
            // The reply is expected to echo "162 186". The two characters 8 past that echo are the
            // value; a leading 9 means EPON and a leading 1 means GPON. If the echo is absent,
            // IndexOf gives -1 and Substring reads from index 7.
            _int = _str.IndexOf("162 186");
            _str = _str.Substring(_int + 8, 2);
            if (_str.IndexOf("9") == 0)
            {
                SetText_Window("==========" + _str + "：当前eeprom程序为EPON==========");
            }
            else if (_str.IndexOf("1") == 0)
            {
                SetText_Window("==========" + _str + "：当前eeprom程序为GPON==========");
            }
            else
            {
                SetText_Window("=========" + _str + "：无法识别当前eeprom程序=========");
            }
            Enable(true);
        }
        public override void text_pon_TextChanged(object sender, EventArgs e)
        {
         
        }
        /// <summary>
        /// Finds the first suffix of the PON SN that is all digits. The result is not stored or
        /// shown.
        /// </summary>
        public override void text_sn_TextChanged(object sender, EventArgs e)
        {

            try
            {
                string _str = text_ponsn.Text;
                Regex regex = new Regex(@"^([0-9]+)$");      //正则表达式

                for (int i = 0; i < _str.Length; i++)
                {
                    if (regex.IsMatch(_str.Substring(i)))
                        break;
                }

            }
            catch
            {

            }


        }
        //menu笔记 内容有改动，及对应修改用户文档
        private bool mark = false;
        /// <summary>
        /// The mark flag swallows the first change event after ReadFile, so loading the checkbox
        /// value does not immediately rewrite user.conf.
        /// </summary>
        public override void check_notes_CheckedChanged(object sender, EventArgs e)
        {
            if (mark == false)
            {
                mark = true;
                return;
            }
            if (check_notes.Checked)
                WriteFile("notes", "true");
            else
                WriteFile("notes", "false");
        }
        //全选：勾选或取消八个参数项
        public override void check_all_CheckedChanged(object sender, EventArgs e)
        {
            this.check_pon.Checked = this.check_oui.Checked = this.check_sn.Checked = this.check_loid.Checked = this.check_all.Checked;
            this.check_pass.Checked = this.check_ponsn.Checked = this.check_ponpass.Checked = this.check_model.Checked = this.check_all.Checked;
        }
        public override void radio_Language1_CheckedChanged(object sender, EventArgs e)
        {
            if (mark == false)
            {
                mark = true;
                return;
            }
            // Language1 is stored as "英文" (English) and Language0 as "中文" (Chinese). ReadFile maps
            // "中文" back to Language0 and everything else to Language1.
            if (radio_Language1.Checked)
                WriteFile("language", "英文");
            else
                WriteFile("language", "中文");
        }
        #endregion
        #region 功能函数
        //烧录前检查
        public bool Inspect()
        {

            // An empty MAC passes this check. BurnMac then sends the clear form of the MAC
            // commands instead.
            if (text_pon.Text.Length != 0)//检查mac是否存在
                if (!bast.IsMac(text_pon.Text) || bast.IsBroadcast(text_pon.Text))//检查mac是否合法
                {
                    SetText_Window("非法mac，mac地址格式为:xX:xx:xx:xx:xx:xx其中x为16进制数,X为16进制偶数....");
                    MessageBox.Show("非法mac，请检查....");
                    return false;
                }

            return true;
        }
        //检查ONU连接
        public bool OnuInspect()
        {
            // This only reconnects when the stored status says not connected. A stale "connected"
            // string skips straight to true.
            if (this.onustatus.EndsWith("alse") || this.onustatus.EndsWith(":23"))
            {
                bast.Execute("arp -d");
                SetText_Window("寻找onu设备...");
                // Two ping attempts. If the ONU does not answer, the caller restores the UI and
                // aborts.
                if (!bast.ping(addr, 2))
                {
                    SetText_Window("未发现onu设备，请检查设备是否与该电脑连接....");
                    MessageBox.Show("未发现设备，程序关闭....");
                    return false;
                }
                SetText_Window("发现onu设备，尝试连接中....");
                this.onustatus = this.onu.Connect(addr, 23, text_username, text_password, 1000);
                // This exact reply means the device refused another Telnet session. Only
                // restarting the ONU clears it.
                if (this.onustatus == "The connect number is limited")//limited 
                {
                    SetText_Window(this.onustatus);
                    SetText_Window("onu连接次数达到上限，请重启当前ONU");
                    return false;
                }
                if (this.onustatus.EndsWith("alse") || this.onustatus.EndsWith(":23"))
                {
                    SetText_Window("onu连接失败...");
                    return false;
                }
                SetText_Window("onu连接成功...");
            }
            return true;
        }
        //发送数据并等待顺序反馈
        public void NewSen(Telnet tel, string str, int Time)
        {
            tel.Send(str, Time);
            SetText_Window(tel.Receive());
        }
        //关闭端口隔离 0为关闭所有端口
        public void EnPortIso(bool enable, int port)
        {
            // true enables port isolation and false sends the "undo" form. Port 0 applies the
            // command to ports 1 to 10.
            string cmd = enable ? "" : "undo ";
            cmd += "port-isolate enable";
            if (port == 0)
            {
                for (int i = 1; i <= 10; i++)
                {
                    this.swit.Send("interface GigabitEthernet1/0/" + i, 10);
                    this.swit.Send(cmd, 10);
                    this.swit.Send("quit", 10);
                }
                // All commands are queued first; one Receive after 1 s drains the replies so they
                // do not mix into later output.
                bast.Sleep(1000);
                swit.Receive();
                return;
            }
            this.swit.Send("interface GigabitEthernet1/0/" + port, 10);
            this.swit.Send(cmd, 10);
            this.swit.Send("quit", 10);
            bast.Sleep(1000);
            swit.Receive();
        }
        //执行烧录
        public bool BurnMac()
        {
            // The language is set and saved first, separately from the tag writes below.
            if (radio_Language0.Checked)
                this.onu.Send("sidbg 1 DB set UserIF 0 'Language' '0'", 5);
            if (radio_Language1.Checked)
                this.onu.Send("sidbg 1 DB set UserIF 0 'Language' '1'", 5);
            this.onu.Send("sidbg 1 DB save", 5);
            if (check_pon.Checked)      //写PON MAC
            {
                if (text_pon.Text.Length != 0)
                {
                    // Field 32769 gets the entered MAC and 256 gets the next MAC, so each unit
                    // uses two consecutive addresses.
                    this.onu.Send("sismac 1 32769 " + bast.MacToMac(text_pon.Text), 5);
                    this.onu.Send("sismac 1 256 " + bast.MacToMac(MacNext(text_pon.Text)), 5);
                }
                else
                {
                    // Mode 3 with no value clears the field. Every checked item with an empty
                    // textbox is cleared this way instead of being left unchanged.
                    this.onu.Send("sismac 3 32769 ", 5);
                    this.onu.Send("sismac 3 256 ", 5);
                }
            }
            if (check_oui.Checked)      //写ONI
            {
                if (text_oui.Text.Length != 0)
                {
                    this.onu.Send("sismac 1 768 " + text_oui.Text, 5);
                }
                else
                {
                    this.onu.Send("sismac 3 768 ", 5);
                }
            }
            if (check_sn.Checked)      //写ONUSN
            {
                if (text_onusn.Text.Length != 0)
                {
                    this.onu.Send("sismac 1 512 " + text_onusn.Text, 5);
                }
                else
                {
                    this.onu.Send("sismac 3 512 ", 5);
                }
            }
            if (check_loid.Checked)          //写LOID
            {
                if (text_loid.Text.Length != 0)
                {
                    this.onu.Send("sismac 1 2180 " + text_loid.Text, 5);
                }
                else
                {
                    this.onu.Send("sismac 3 2180 ", 5);
                }
            }
            if (check_pass.Checked)          //写password
            {
                if (text_pass.Text.Length != 0)
                {
                    this.onu.Send("sismac 1 2181 " + text_pass.Text, 5);
                }
                else
                {
                    this.onu.Send("sismac 3 2181 ", 5);
                }
            }
            if (check_ponsn.Checked)          //写PON SN
            {
                if (text_ponsn.Text.Length != 0)
                {
                    // The PON SN is split: the first 4 characters go to 2176 and the rest to 2177,
                    // while the full value goes to 2182. Example: "ABCD12345678" gives "ABCD" and
                    // "12345678". A shorter value goes whole to 2176 and leaves 2177 empty.
                    this.onu.Send("sismac 1 2176 " + text_ponsn.Text.Substring(0, Math.Min(4, text_ponsn.Text.Length)), 5);
                    this.onu.Send("sismac 1 2177 " + text_ponsn.Text.Substring(Math.Min(4, text_ponsn.Text.Length)), 5);
                    this.onu.Send("sismac 1 2182 " + text_ponsn.Text, 5);
                }
                else
                {
                    this.onu.Send("sismac 3 2176 ", 5);
                    this.onu.Send("sismac 3 2177 ", 5);
                    this.onu.Send("sismac 3 2182 ", 5);
                }
            }
            if (check_ponpass.Checked)          //写PON password
            {
                if (text_ponpass.Text.Length != 0)
                {
                    this.onu.Send("sismac 1 2178 " + text_ponpass.Text, 5);
                }
                else
                {
                    this.onu.Send("sismac 3 2178 ", 5);
                }
            }
            if (check_model.Checked)          //写Model
            {
                if (text_model.Text.Length != 0)
                {
                    this.onu.Send("sismac 1 2183 " + text_model.Text, 5);
                }
                else
                {
                    this.onu.Send("sismac 3 2183 ", 5);
                }
            }
            // The short 5 ms sends are not read one by one. Everything is read once after 2 s, and
            // success means "success" appears while "not found" does not. Both tests use > 0 and
            // <= 0, so a match at index 0 counts as absent.
            bast.Sleep(2000);
            string _string = onu.Receive();
            SetText_Window(_string);
            if (_string.IndexOf("not found") <= 0 && _string.IndexOf("success") > 0) //判断是否成功，略
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 写配置文件并且修改全局变量
        string onumac, onusn, onumodel, onuen, onuloid, loidpass, ponpass;
        //写指定变量到配置文档中
        public void WriteFile(string name, string value)
        {
            // The whole cached file text is written back with only the one value replaced. The
            // writer, which truncates user.conf, is opened once the value is found.
            int x = 0, y = 0;
            // Entries have the form name&value;. The value lies between the first '&' and the
            // first ';' after the first occurrence of name. A name that appears earlier inside
            // another key (for example "sn" inside "ponsn" or "onusn") hits that earlier entry
            // instead.
            x = file.IndexOf("&", file.IndexOf(name)) + 1;
            y = file.IndexOf(";", file.IndexOf(name));
            file = file.Remove(x, y - x).Insert(x, value);
            System.IO.StreamWriter Sw = new System.IO.StreamWriter("user.conf");
            Sw.WriteLine(file);
            Sw.Flush();
            Sw.Close();
        }
        //使用在写完之后将ONUMAC sn model写入配置文件
        public void WriteFile(string mac, string sn, string model)
        {
            int x = 0, y = 0;
            x = file.IndexOf("&", file.IndexOf("ponmac")) + 1;
            y = file.IndexOf(";", file.IndexOf("ponmac"));
            file = file.Remove(x, y - x).Insert(x, mac);
            x = file.IndexOf("&", file.IndexOf("sn")) + 1;
            y = file.IndexOf(";", file.IndexOf("sn"));
            file = file.Remove(x, y - x).Insert(x, sn);
            x = file.IndexOf("&", file.IndexOf("model")) + 1;
            y = file.IndexOf(";", file.IndexOf("model"));
            file = file.Remove(x, y - x).Insert(x, model);
            System.IO.StreamWriter Sw = new System.IO.StreamWriter("user.conf");
            Sw.WriteLine(file);
            Sw.Flush();
            Sw.Close();
        }
        //使用在写完mac后单次查询，将mac sn mode EN 写入配置文件对应的信息
        public void WriteFile(string mac, string sn, string model, string EN)
        {
            int x = 0, y = 0;
            x = file.IndexOf("&", file.IndexOf("ponmac")) + 1;
            y = file.IndexOf(";", file.IndexOf("ponmac"));
            file = file.Remove(x, y - x).Insert(x, mac);
            x = file.IndexOf("&", file.IndexOf("sn")) + 1;
            y = file.IndexOf(";", file.IndexOf("sn"));
            file = file.Remove(x, y - x).Insert(x, sn);
            x = file.IndexOf("&", file.IndexOf("model")) + 1;
            y = file.IndexOf(";", file.IndexOf("model"));
            file = file.Remove(x, y - x).Insert(x, model);
            x = file.IndexOf("&", file.IndexOf("EN")) + 1;
            y = file.IndexOf(";", file.IndexOf("EN"));
            file = file.Remove(x, y - x).Insert(x, EN);
            System.IO.StreamWriter Sw = new System.IO.StreamWriter("user.conf");
            Sw.WriteLine(file);
            Sw.Flush();
            Sw.Close();
        }
        /// <summary>
        /// Cached text of user.conf. All WriteFile overloads edit this string and rewrite the whole
        /// file from it, so it must be loaded by ReadFile first.
        /// </summary>
        string file;
        //读取文件
        public void ReadFile()
        {
            System.IO.StreamReader Sr = new System.IO.StreamReader("user.conf");
            file = Sr.ReadToEnd();
            Sr.Close();
            if (substrFile(file, "language") == "中文")
                radio_Language0.Checked = true;
            else
                radio_Language1.Checked = true;
            // mark is held false while the controls are filled, then set true at the end so user
            // edits after loading are saved.
            mark = false;
            text_pon.Text = substrFile(file, "ponmac");
            // The lookup uses "sn", which matches the first key containing those letters. The
            // order of entries in user.conf decides which value is loaded.
            text_ponsn.Text = substrFile(file, "sn");
            text_model.Text = substrFile(file, "model");
            text_oui.Text = substrFile(file, "oni");
            text_onusn.Text = substrFile(file, "onusn");
            text_ponpass.Text = substrFile(file, "ponpass");
            text_pass.Text = substrFile(file, "Loidpass");
            text_loid.Text = substrFile(file, "loid");
            addr = substrFile(file, "addr");                    //这一段将配置文件中的值读入程序中对应的变量
            text_username = substrFile(file, "username");
            text_password = substrFile(file, "password");
            this.check_notes.Checked = substrFile(file, "notes") == "true";
            mark = true;
        }
        //读取变量值
        public string substrFile(string str, string name)
        {
            // Offsets are computed on str but cut from the cached file. This only works because
            // every caller passes file itself. Example: for "model&X1;", the result is the text
            // between '&' and ';', which is "X1".
            str = file.Substring(str.IndexOf("&", str.IndexOf(name)) + 1, str.IndexOf(";", str.IndexOf(name)) - str.IndexOf("&", str.IndexOf(name)) - 1);
            return str;
        }
        //读取烧录后各个mac sn
        public bool Display()
        {
            string _str;
            onumac = onusn = onumodel = onuen = onuloid = loidpass = ponpass = "";
            onu.Send("sismac show", 10);
            bast.Sleep(500);
            _str = onu.Receive();
            // Keeps polling every 500 ms until the 32769 entry arrives, for at most 10 s. A listing
            // still without it counts as a failed burn below.
            int polls = 0;
            while (_str.IndexOf("ID: 32769") == -1 && polls++ < 20)
            {
                bast.Sleep(500);
                _str = onu.Receive();
            }
            SetText_Window(_str);
            #region 读ONUMAC
            try     //PON MAC
            {
                if (_str.IndexOf("ID: 32769") == -1 || _str.Substring(_str.IndexOf("ID: 32769") + 7, 10).IndexOf("s not") != -1)//onu烧写失败在mac这里抛出异常
                {
                    SetText_Window("-----------onu烧写失败--------");
                    return false;
                }
                // The MAC text starts 21 characters after the label and is 17 characters long, for
                // example "00-11-22-33-44-55".
                onumac = _str.Substring(_str.IndexOf("ID: 32769") + 21, 17);
            }
            catch
            {
                SetText_Window("-----------onu烧写失败--------");
                return false;
            }
            // Replaces the separators at positions 2, 5, 8, 11 and 14 with ':'. For example, "00
            // 11 22 33 44 55" becomes "00:11:22:33:44:55".
            onumac = onumac.Remove(2, 1).Insert(2, ":").Remove(5, 1).Insert(5, ":").Remove(8, 1).Insert(8, ":").Remove(11, 1).Insert(11, ":").Remove(14, 1).Insert(14, ":");
            #endregion
            try     //ONU ID（SN）
            {
                // 2176 and 2177 are shown as hex byte lists: 11 characters cover 4 bytes and 23
                // cover 8. Joining them with a space lets Ascii2Str decode both in one pass.
                onusn = _str.Substring(_str.IndexOf("ID:  2176") + 21, 11) + " " + _str.Substring(_str.IndexOf("ID:  2177") + 21, 23);
                onusn = Ascii2Str(onusn);
            }
            catch
            {
                onusn = "";
            }
            try     //PON 密码
            {
                // Each variable-length field runs until the label of the next field. The -24 trims
                // that label's lead-in, so these offsets depend on the exact device output layout.
                ponpass = _str.Substring(_str.IndexOf("ID:  2178") + 21, _str.IndexOf("LinkStatus") - _str.IndexOf("ID:  2178") - 24);
                ponpass = Ascii2Str(ponpass);
            }
            catch
            {
                ponpass = "";
            }
            try     //LOID
            {
                onuloid = _str.Substring(_str.IndexOf("ID:  2180") + 21, _str.IndexOf("PONPASSWD") - _str.IndexOf("ID:  2180") - 24);
                onuloid = Ascii2Str(onuloid);
            }
            catch
            {
                onuloid = "";
            }
            try     //LOID 密码
            {
                loidpass = _str.Substring(_str.IndexOf("ID:  2181") + 21, _str.IndexOf("EPONSN") - _str.IndexOf("ID:  2181") - 24);
                loidpass = Ascii2Str(loidpass);
            }
            catch
            {
                loidpass = "";
            }
            try     //model
            {
                onumodel = _str.Substring(_str.IndexOf("ID:  2183") + 21, _str.IndexOf("VERSIONMODE") - _str.IndexOf("ID:  2183") - 24);
                onumodel = Ascii2Str(onumodel);
            }
            catch
            {
                onumodel = "";
            }
            try     //onu厂商
            {
                // The vendor text is the 768 value and the 512 value joined by "-". Each part is
                // cut at the next label and trimmed before decoding.
                onuen = Ascii2Str(_str.Substring(_str.IndexOf("ID:   768") + 21, _str.IndexOf("  SN") - _str.IndexOf("ID:   768") - 30).Trim()) + "-" + Ascii2Str(_str.Substring(_str.IndexOf("ID:   512") + 21, _str.IndexOf("MAC1") - _str.IndexOf("ID:   512") - 30).Trim());
            }
            catch
            {
                onuen = "";
            }
            return true;
        }
        //将onu烧录前后的mac打印出来
        public void Show()
        {
            // Twelve blank lines before and after the block keep the result block apart from the
            // preceding command output.
            int i = 0;
            while (i++ < 12)
                SetText_Window("");
            SetText_Window("      --------------------ONU-----------------------");
            SetText_Window("      -    PON MAC: " + onumac);
            SetText_Window("      -   设备标识: " + this.onuen);
            SetText_Window("      -   逻辑标识: " + this.onuloid);
            SetText_Window("      -     校验码: " + this.loidpass);
            SetText_Window("      -     PON SN: " + this.onusn);
            SetText_Window("      -    PON密码: " + this.ponpass);
            SetText_Window("      -       型号: " + this.onumodel);
            SetText_Window("      ----------------------------------------------");
            i = 0;
            while (i++ < 12)
                SetText_Window("");
        }
        #endregion
        #region 输出到笔记中
        //笔记功能 Identifier用于记录烧写成功与失败
        //1 -> 失败
        //2 -> 成功
        //其他 -> 其他 包括简易笔记
        public void Notes(string str, int Identifier)
        {
            string path = "D:\\mac记录\\" + ThisTime + ".txt";
            Directory.CreateDirectory(path.Substring(0, path.LastIndexOf('\\')));
            System.Text.Encoding ec = System.Text.Encoding.Default; //自主选择编码方式
            FileStream fs;
            if (!File.Exists(path))
            {
                fs = File.OpenWrite(path);
                // Creates an empty file so the read below always has something to open.
                byte[] buf = ec.GetBytes(""); //写入的数据，根据选择的编码
                try
                {
                    fs.Position = fs.Length;
                    fs.Write(buf, 0, buf.Length);
                }
                catch (Exception ef)
                {
                    SetText_Window("文件打开失败{0}" + ef.ToString());
                }
                fs.Flush();
                fs.Close();
            }
            fs = File.OpenRead(path);
            string total = "";
            string succeeded = "";
            string failed = "";
            byte[] buf2 = new byte[fs.Length];
            try
            {
                fs.Read(buf2, 0, buf2.Length); //读取字节
            }
            catch (Exception ef)
            {
                SetText_Window("文件打开失败{0}" + ef.ToString());
                return;
            }
            finally
            {
                fs.Flush();
                fs.Close();
            }
            // Counts are parsed from the whole file text by searching for the first marker
            // strings. Later note lines containing "失败" or "成功" must come after the header, or the
            // parse picks the wrong span.
            string content = Encoding.Default.GetString(buf2);


            if (Identifier == 1 || Identifier == 2)
            {
                if (content.IndexOf("共计烧录 ") == -1)
                    total = "共计烧录 1个onu\r\n";
                else
                {
                    int i = Convert.ToInt32(content.Substring(content.IndexOf("共计烧录 ") + 5, content.IndexOf("个onu") - content.IndexOf("共计烧录 ") - 5));
                    ++i;
                    total = "共计烧录 " + i + "个onu\r\n";
                }
                if (content.IndexOf("失败") == -1)
                    failed = Identifier == 1 ? "其中 1个失败，" : "其中 0个失败，";
                else
                {
                    int i = Convert.ToInt32(content.Substring(content.IndexOf("其中 ") + 3, content.IndexOf("个失败") - content.IndexOf("其中 ") - 3));

                    if (Identifier == 1)
                        ++i;
                    failed = "其中 " + i + "个失败，";
                }
                if (content.IndexOf("成功") == -1)
                    succeeded = Identifier == 2 ? " 1个成功。\r\n" : " 0个成功。\r\n";
                else
                {
                    int i = Convert.ToInt32(content.Substring(content.IndexOf("失败，") + 4, content.IndexOf("个成功") - content.IndexOf("失败，") - 4));
                    if (Identifier == 2)
                        ++i;
                    succeeded = " " + i + "个成功。\r\n";
                }
            }

            fs = File.OpenWrite(path);
            if (Identifier == 1 || Identifier == 2)
            {
                // The header is rewritten at the file start and the entries after the old header
                // follow it again, so a count that gains a digit moves them instead of overwriting.
                fs.Position = 0;
                buf2 = ec.GetBytes(total);
                fs.Write(buf2, 0, buf2.Length);
                // The counts follow the header just written, at its byte length in this encoding.
                fs.Position = content.IndexOf("个onu") == -1 ? fs.Length : ec.GetByteCount(total);
                buf2 = ec.GetBytes(failed + succeeded + (content.IndexOf("个成功。\r\n") == -1 ? "" : content.Substring(content.IndexOf("个成功。\r\n") + 6)));
                fs.Write(buf2, 0, buf2.Length);
            }
            buf2 = ec.GetBytes(str);
            try
            {
                fs.Position = fs.Length;
                fs.Write(buf2, 0, buf2.Length);
            }
            catch (Exception ef)
            {
                Console.WriteLine("文件打开失败{0}", ef.ToString());
            }
            fs.Flush();
            fs.Close();
        }
        public void Time()//功能TIME
        {
            currentTime = System.DateTime.Now;
            // The "D" (long date) format gives one notes file per day, and its text depends on the
            // culture of the machine.
            this.ThisTime = currentTime.ToString("D");
        }
        #endregion
        #region 错误反馈方法
        //错误反馈 返回false 中断烧录
        public bool RepairList(int num)
        {
            if (num == -1)
            {
                return true;
            }
            // Every non -1 code writes a failure entry to the notes, counting as one failed burn.
            if (check_notes.Checked)
            {
                Notes("----------错误：mac表不存在" + System.DateTime.Now.ToString() + "----------\r\n", 1);
                Notes("失败型号：" + text_model.Text + "\r\n", 0);
                Notes("失败mac ：" + text_pon.Text + "\r\n", 0);
                Notes("失败sn  ：" + text_ponsn.Text + "\r\n", 0);
                Notes("-----------------------------------------------\r\n", 0);
            }
            if (num == 0)
            {
                SetText_Window("--------------------mac表修复中------------------");
                this.onu.Send("/bin/flash_eraseall  /dev/mtd2", 10);
                this.onu.Send("/bin/mount -n -t jffs2 /dev/mtdblock2 /tagparam", 10);
                SetText_Window("-------------------ONU修复完毕-------------------");
                return true;
            }
            else if (num == 1)
            {
                SetText_Window("--------------------mac表修复中------------------");
                this.onu.Send("/bin/flash_eraseall  /dev/mtd5", 10);
                this.onu.Send("/bin/mount -n -t jffs2 /dev/mtdblock5 /userconfig", 10);
                SetText_Window("-----------------ONU重启，重启后再尝试写mac---------------");
                this.onu.Send("reboot", 5);
                return false;
            }
            else
            {
                SetText_Window("--------------------mac表修复中------------------");
                this.onu.Send("/bin/flash_eraseall  /dev/mtd2", 10);
                this.onu.Send("/bin/mount -n -t jffs2 /dev/mtdblock2 /tagparam", 10);
                this.onu.Send("/bin/flash_eraseall  /dev/mtd5", 10);
                this.onu.Send("/bin/mount -n -t jffs2 /dev/mtdblock5 /userconfig", 10);
                SetText_Window("-----------------ONU重启，重启后再尝试写mac---------------");
                this.onu.Send("reboot", 5);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Decodes space-separated hex bytes into text, for example "41 42" becomes "AB". Runs of
        /// spaces give empty tokens, and Convert throws on those, so callers wrap this in
        /// try/catch.
        /// </summary>
        public string Ascii2Str(string str)
        {
            if (str == "")
                return "";
            str = str.Trim();
            string[] sourceString = System.Text.RegularExpressions.Regex.Split(str, " ");
            str = "";
            for (int i = 0; i < sourceString.Length; i++)
            {
                str += Chr(Convert.ToInt16(sourceString[i], 16));
            }
            return str;
        }
        public string Chr(int asciiCode)
        {
            // Bytes above 127 are outside ASCII, and ASCIIEncoding turns them into '?'.
            if (asciiCode >= 0 && asciiCode <= 255)
            {
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)asciiCode };
                return asciiEncoding.GetString(byteArray);
            }
            else
            {
                throw new Exception("ASCII Code is not valid.");
            }
        }
    }
}
