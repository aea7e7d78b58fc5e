using System;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Windows.Forms;

namespace BurnMac
{
    public partial class BurnMac : System.Windows.Forms.Form
    {
        //加载程序
        public virtual void BurnMac_Load(object sender, EventArgs e)
        {
        }//BurnMac_Load

        //按钮“写入”
        public virtual void button_star_Click(object sender, EventArgs e)
        {
        }//button_star_Click

        //按钮“停止”
        public virtual void button_stop_Click(object sender, EventArgs e)
        {
        }

        //按钮“查看”
        public virtual void button_show_Click(object sender, EventArgs e)
        {
        }//button_show_Click

        //按钮“连接”
        public virtual void button_Link_Click(object sender, EventArgs e)
        {
        }//button_Link_Click

        //按钮“开始”
        public virtual void button_burn_Click(object sender, EventArgs e)
        {
        }//button_burn_Click

        //按钮“蜂鸣器”
        public virtual void button_bell_Click(object sender, EventArgs e)
        {
        }//button_bell_Click

        //按钮“Reboot”
        public virtual void button_reboot_Click(object sender, EventArgs e)
        {
        }//button_reboot_Click

        //按钮“Reset”
        public virtual void button_reset_Click(object sender, EventArgs e)
        {
        }//button_reset_Click

        //输入框 PON MAC
        public virtual void text_pon_TextChanged(object sender, EventArgs e)
        {
        }//text_pon_TextChanged

        //输入框 PON SN
        public virtual void text_sn_TextChanged(object sender, EventArgs e)
        {
        }//text_sn_TextChanged

        //combobox "Chip Type"
        public virtual void combo_chip_SelectedIndexChanged(object sender, EventArgs e)
        {
        }//combo_chip_SelectedIndexChanged

        //命令输入框
        public virtual void text_cmd_Press(object sender, KeyPressEventArgs e)
        {
        }//text_cmd_Press

        //按钮"Longlight"
        public virtual void TextBox_Longlight_Click(object sender, EventArgs e)
        {
        }//TextBox_Longlight_Click

        //按钮"show wifi nvdata"
        public virtual void TextBox_WifiShow_Click(object sender, EventArgs e)
        {
        }//TextBox_WifiShow_Click

        //按钮"query eprom"
        public virtual void TextBox_Queryeprom_Click(object sender, EventArgs e)
        {
        }//TextBox_Queryeprom_Click


        //选择项改变时
        //all
        public virtual void check_all_CheckedChanged(object sender, EventArgs e)
        {
        }//check_all_CheckedChanged

        //蜂鸣
        public virtual void check_bell_CheckedChanged(object sender, EventArgs e)
        {
        }//check_bell_CheckedChanged

        //记录状态的改变
        public virtual void check_notes_CheckedChanged(object sender, EventArgs e)
        {
        }//check_notes_CheckedChanged

        //Vendor ID
        public virtual void check_vid_CheckedChanged(object sender, EventArgs e)
        {
        }//check_vid_CheckedChanged

        //WIFI MAC
        public virtual void check_wifiMac_CheckedChanged(object sender, EventArgs e)
        {
        }//check_wifiMac_CheckedChanged

        //选择当前生效的连接
        public virtual void combo_type_SelectedIndexChanged(object sender, EventArgs e)
        {
        }//combo_type_SelectedIndexChanged


        //地址项
        public virtual void text_addr_TextChanged(object sender, EventArgs e)
        {
        }//text_addr_TextChanged

        //用户名项
        public virtual void text_user_TextChanged(object sender, EventArgs e)
        {
        }//text_user_TextChanged

        //密码项
        public virtual void text_pass_TextChanged(object sender, EventArgs e)
        {
        }//text_pass_TextChanged

        //语言 英文
        public virtual void radio_Language1_CheckedChanged(object sender, EventArgs e)
        {

        }//radio_Language1_CheckedChanged
    }//class BurnMac
}
