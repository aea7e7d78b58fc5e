namespace BurnMac
{
    partial class BurnMac
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BurnMac));
            this.text_window = new System.Windows.Forms.TextBox();
            this.group_parameter = new System.Windows.Forms.GroupBox();
            this.label_pass = new System.Windows.Forms.Label();
            this.check_pass = new System.Windows.Forms.CheckBox();
            this.check_loid = new System.Windows.Forms.CheckBox();
            this.text_pass = new System.Windows.Forms.TextBox();
            this.text_loid = new System.Windows.Forms.TextBox();
            this.label_loid = new System.Windows.Forms.Label();
            this.check_sn = new System.Windows.Forms.CheckBox();
            this.text_onusn = new System.Windows.Forms.TextBox();
            this.label_sn = new System.Windows.Forms.Label();
            this.check_oui = new System.Windows.Forms.CheckBox();
            this.text_oui = new System.Windows.Forms.TextBox();
            this.label_oui = new System.Windows.Forms.Label();
            this.check_all = new System.Windows.Forms.CheckBox();
            this.check_model = new System.Windows.Forms.CheckBox();
            this.check_ponsn = new System.Windows.Forms.CheckBox();
            this.check_pon = new System.Windows.Forms.CheckBox();
            this.radio_Language1 = new System.Windows.Forms.RadioButton();
            this.radio_Language0 = new System.Windows.Forms.RadioButton();
            this.label_Language = new System.Windows.Forms.Label();
            this.text_model = new System.Windows.Forms.TextBox();
            this.label_model = new System.Windows.Forms.Label();
            this.text_ponsn = new System.Windows.Forms.TextBox();
            this.text_pon = new System.Windows.Forms.TextBox();
            this.label_ponsn = new System.Windows.Forms.Label();
            this.label_pon = new System.Windows.Forms.Label();
            this.text_cmd = new System.Windows.Forms.TextBox();
            this.button_star = new System.Windows.Forms.Button();
            this.button_show = new System.Windows.Forms.Button();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.常用命令ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TextButton_reboot = new System.Windows.Forms.ToolStripTextBox();
            this.TextButton_reset = new System.Windows.Forms.ToolStripTextBox();
            this.TextBox_Longlight = new System.Windows.Forms.ToolStripTextBox();
            this.TextBox_Queryeprom = new System.Windows.Forms.ToolStripTextBox();
            this.TextButton_bell = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.check_notes = new System.Windows.Forms.CheckBox();
            this.button_Link = new System.Windows.Forms.Button();
            this.label_ponpass = new System.Windows.Forms.Label();
            this.text_ponpass = new System.Windows.Forms.TextBox();
            this.check_ponpass = new System.Windows.Forms.CheckBox();
            this.group_parameter.SuspendLayout();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // text_window
            // 
            this.text_window.Location = new System.Drawing.Point(268, 6);
            this.text_window.Multiline = true;
            this.text_window.Name = "text_window";
            this.text_window.ReadOnly = true;
            this.text_window.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.text_window.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.text_window.Size = new System.Drawing.Size(365, 407);
            this.text_window.TabIndex = 0;
            // 
            // group_parameter
            // 
            this.group_parameter.Controls.Add(this.check_ponpass);
            this.group_parameter.Controls.Add(this.text_ponpass);
            this.group_parameter.Controls.Add(this.label_ponpass);
            this.group_parameter.Controls.Add(this.label_pass);
            this.group_parameter.Controls.Add(this.check_pass);
            this.group_parameter.Controls.Add(this.check_loid);
            this.group_parameter.Controls.Add(this.text_pass);
            this.group_parameter.Controls.Add(this.text_loid);
            this.group_parameter.Controls.Add(this.label_loid);
            this.group_parameter.Controls.Add(this.check_sn);
            this.group_parameter.Controls.Add(this.text_onusn);
            this.group_parameter.Controls.Add(this.label_sn);
            this.group_parameter.Controls.Add(this.check_oui);
            this.group_parameter.Controls.Add(this.text_oui);
            this.group_parameter.Controls.Add(this.label_oui);
            this.group_parameter.Controls.Add(this.check_all);
            this.group_parameter.Controls.Add(this.check_model);
            this.group_parameter.Controls.Add(this.check_ponsn);
            this.group_parameter.Controls.Add(this.check_pon);
            this.group_parameter.Controls.Add(this.radio_Language1);
            this.group_parameter.Controls.Add(this.radio_Language0);
            this.group_parameter.Controls.Add(this.label_Language);
            this.group_parameter.Controls.Add(this.text_model);
            this.group_parameter.Controls.Add(this.label_model);
            this.group_parameter.Controls.Add(this.text_ponsn);
            this.group_parameter.Controls.Add(this.text_pon);
            this.group_parameter.Controls.Add(this.label_ponsn);
            this.group_parameter.Controls.Add(this.label_pon);
            this.group_parameter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.group_parameter.Location = new System.Drawing.Point(4, 61);
            this.group_parameter.Name = "group_parameter";
            this.group_parameter.Size = new System.Drawing.Size(262, 378);
            this.group_parameter.TabIndex = 7;
            this.group_parameter.TabStop = false;
            this.group_parameter.Text = "onu参数";
            // 
            // label_pass
            // 
            this.label_pass.AutoSize = true;
            this.label_pass.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_pass.Location = new System.Drawing.Point(21, 220);
            this.label_pass.Name = "label_pass";
            this.label_pass.Size = new System.Drawing.Size(60, 16);
            this.label_pass.TabIndex = 46;
            this.label_pass.Text = "校验码:";
            // 
            // check_pass
            // 
            this.check_pass.AutoSize = true;
            this.check_pass.Checked = true;
            this.check_pass.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_pass.Location = new System.Drawing.Point(244, 223);
            this.check_pass.Name = "check_pass";
            this.check_pass.Size = new System.Drawing.Size(15, 14);
            this.check_pass.TabIndex = 45;
            this.check_pass.UseVisualStyleBackColor = true;
            // 
            // check_loid
            // 
            this.check_loid.AutoSize = true;
            this.check_loid.Checked = true;
            this.check_loid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_loid.Location = new System.Drawing.Point(244, 183);
            this.check_loid.Name = "check_loid";
            this.check_loid.Size = new System.Drawing.Size(15, 14);
            this.check_loid.TabIndex = 44;
            this.check_loid.UseVisualStyleBackColor = true;
            // 
            // text_pass
            // 
            this.text_pass.Location = new System.Drawing.Point(81, 218);
            this.text_pass.MaxLength = 17;
            this.text_pass.Name = "text_pass";
            this.text_pass.Size = new System.Drawing.Size(160, 26);
            this.text_pass.TabIndex = 43;
            // 
            // text_loid
            // 
            this.text_loid.Location = new System.Drawing.Point(81, 178);
            this.text_loid.MaxLength = 17;
            this.text_loid.Name = "text_loid";
            this.text_loid.Size = new System.Drawing.Size(160, 26);
            this.text_loid.TabIndex = 42;
            // 
            // label_loid
            // 
            this.label_loid.AutoSize = true;
            this.label_loid.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_loid.Location = new System.Drawing.Point(5, 180);
            this.label_loid.Name = "label_loid";
            this.label_loid.Size = new System.Drawing.Size(76, 16);
            this.label_loid.TabIndex = 41;
            this.label_loid.Text = "逻辑标识:";
            // 
            // check_sn
            // 
            this.check_sn.AutoSize = true;
            this.check_sn.Checked = true;
            this.check_sn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_sn.Location = new System.Drawing.Point(244, 143);
            this.check_sn.Name = "check_sn";
            this.check_sn.Size = new System.Drawing.Size(15, 14);
            this.check_sn.TabIndex = 40;
            this.check_sn.UseVisualStyleBackColor = true;
            // 
            // text_onusn
            // 
            this.text_onusn.Location = new System.Drawing.Point(80, 138);
            this.text_onusn.MaxLength = 17;
            this.text_onusn.Name = "text_onusn";
            this.text_onusn.Size = new System.Drawing.Size(160, 26);
            this.text_onusn.TabIndex = 39;
            // 
            // label_sn
            // 
            this.label_sn.AutoSize = true;
            this.label_sn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sn.Location = new System.Drawing.Point(1, 140);
            this.label_sn.Name = "label_sn";
            this.label_sn.Size = new System.Drawing.Size(80, 16);
            this.label_sn.TabIndex = 38;
            this.label_sn.Text = "设备标识 :";
            // 
            // check_oui
            // 
            this.check_oui.AutoSize = true;
            this.check_oui.Checked = true;
            this.check_oui.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_oui.Location = new System.Drawing.Point(244, 103);
            this.check_oui.Name = "check_oui";
            this.check_oui.Size = new System.Drawing.Size(15, 14);
            this.check_oui.TabIndex = 37;
            this.check_oui.UseVisualStyleBackColor = true;
            // 
            // text_oui
            // 
            this.text_oui.Location = new System.Drawing.Point(80, 98);
            this.text_oui.MaxLength = 17;
            this.text_oui.Name = "text_oui";
            this.text_oui.Size = new System.Drawing.Size(160, 26);
            this.text_oui.TabIndex = 36;
            // 
            // label_oui
            // 
            this.label_oui.AutoSize = true;
            this.label_oui.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_oui.Location = new System.Drawing.Point(21, 100);
            this.label_oui.Name = "label_oui";
            this.label_oui.Size = new System.Drawing.Size(60, 16);
            this.label_oui.TabIndex = 35;
            this.label_oui.Text = "厂商ID :";
            // 
            // check_all
            // 
            this.check_all.AutoSize = true;
            this.check_all.Checked = true;
            this.check_all.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_all.Location = new System.Drawing.Point(244, 30);
            this.check_all.Name = "check_all";
            this.check_all.Size = new System.Drawing.Size(15, 14);
            this.check_all.TabIndex = 34;
            this.check_all.UseVisualStyleBackColor = true;
            this.check_all.CheckedChanged += new System.EventHandler(this.check_all_CheckedChanged);
            // 
            // check_model
            // 
            this.check_model.AutoSize = true;
            this.check_model.Checked = true;
            this.check_model.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_model.Location = new System.Drawing.Point(244, 343);
            this.check_model.Name = "check_model";
            this.check_model.Size = new System.Drawing.Size(15, 14);
            this.check_model.TabIndex = 28;
            this.check_model.UseVisualStyleBackColor = true;
            // 
            // check_ponsn
            // 
            this.check_ponsn.AutoSize = true;
            this.check_ponsn.Checked = true;
            this.check_ponsn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_ponsn.Location = new System.Drawing.Point(244, 263);
            this.check_ponsn.Name = "check_ponsn";
            this.check_ponsn.Size = new System.Drawing.Size(15, 14);
            this.check_ponsn.TabIndex = 27;
            this.check_ponsn.UseVisualStyleBackColor = true;
            // 
            // check_pon
            // 
            this.check_pon.AutoSize = true;
            this.check_pon.Checked = true;
            this.check_pon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_pon.Location = new System.Drawing.Point(244, 63);
            this.check_pon.Name = "check_pon";
            this.check_pon.Size = new System.Drawing.Size(15, 14);
            this.check_pon.TabIndex = 25;
            this.check_pon.UseVisualStyleBackColor = true;
            // 
            // radio_Language1
            // 
            this.radio_Language1.AutoSize = true;
            this.radio_Language1.Checked = true;
            this.radio_Language1.Location = new System.Drawing.Point(171, 26);
            this.radio_Language1.Name = "radio_Language1";
            this.radio_Language1.Size = new System.Drawing.Size(58, 22);
            this.radio_Language1.TabIndex = 20;
            this.radio_Language1.TabStop = true;
            this.radio_Language1.Text = "英文";
            this.radio_Language1.UseVisualStyleBackColor = true;
            this.radio_Language1.CheckedChanged += new System.EventHandler(this.radio_Language1_CheckedChanged);
            // 
            // radio_Language0
            // 
            this.radio_Language0.AutoSize = true;
            this.radio_Language0.Location = new System.Drawing.Point(95, 26);
            this.radio_Language0.Name = "radio_Language0";
            this.radio_Language0.Size = new System.Drawing.Size(58, 22);
            this.radio_Language0.TabIndex = 19;
            this.radio_Language0.Text = "中文";
            this.radio_Language0.UseVisualStyleBackColor = true;
            // 
            // label_Language
            // 
            this.label_Language.AutoSize = true;
            this.label_Language.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Language.Location = new System.Drawing.Point(33, 30);
            this.label_Language.Name = "label_Language";
            this.label_Language.Size = new System.Drawing.Size(56, 16);
            this.label_Language.TabIndex = 18;
            this.label_Language.Text = "语言：";
            // 
            // text_model
            // 
            this.text_model.Location = new System.Drawing.Point(81, 338);
            this.text_model.MaxLength = 15;
            this.text_model.Name = "text_model";
            this.text_model.Size = new System.Drawing.Size(160, 26);
            this.text_model.TabIndex = 11;
            // 
            // label_model
            // 
            this.label_model.AutoSize = true;
            this.label_model.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_model.Location = new System.Drawing.Point(32, 340);
            this.label_model.Name = "label_model";
            this.label_model.Size = new System.Drawing.Size(48, 16);
            this.label_model.TabIndex = 10;
            this.label_model.Text = "型号 :";
            // 
            // text_ponsn
            // 
            this.text_ponsn.Location = new System.Drawing.Point(81, 258);
            this.text_ponsn.MaxLength = 17;
            this.text_ponsn.Name = "text_ponsn";
            this.text_ponsn.Size = new System.Drawing.Size(160, 26);
            this.text_ponsn.TabIndex = 7;
            this.text_ponsn.TextChanged += new System.EventHandler(this.text_sn_TextChanged);
            // 
            // text_pon
            // 
            this.text_pon.Location = new System.Drawing.Point(80, 58);
            this.text_pon.MaxLength = 17;
            this.text_pon.Name = "text_pon";
            this.text_pon.Size = new System.Drawing.Size(160, 26);
            this.text_pon.TabIndex = 6;
            this.text_pon.TextChanged += new System.EventHandler(this.text_pon_TextChanged);
            // 
            // label_ponsn
            // 
            this.label_ponsn.AutoSize = true;
            this.label_ponsn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ponsn.Location = new System.Drawing.Point(13, 260);
            this.label_ponsn.Name = "label_ponsn";
            this.label_ponsn.Size = new System.Drawing.Size(66, 16);
            this.label_ponsn.TabIndex = 5;
            this.label_ponsn.Text = "PON SN :";
            // 
            // label_pon
            // 
            this.label_pon.AutoSize = true;
            this.label_pon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_pon.Location = new System.Drawing.Point(4, 60);
            this.label_pon.Name = "label_pon";
            this.label_pon.Size = new System.Drawing.Size(77, 16);
            this.label_pon.TabIndex = 3;
            this.label_pon.Text = "PON MAC :";
            // 
            // text_cmd
            // 
            this.text_cmd.Location = new System.Drawing.Point(267, 417);
            this.text_cmd.Name = "text_cmd";
            this.text_cmd.Size = new System.Drawing.Size(365, 21);
            this.text_cmd.TabIndex = 9;
            this.text_cmd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_cmd_Press);
            // 
            // button_star
            // 
            this.button_star.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_star.Location = new System.Drawing.Point(185, 12);
            this.button_star.Name = "button_star";
            this.button_star.Size = new System.Drawing.Size(75, 40);
            this.button_star.TabIndex = 10;
            this.button_star.Text = "写入";
            this.button_star.UseVisualStyleBackColor = true;
            this.button_star.Click += new System.EventHandler(this.button_star_Click);
            // 
            // button_show
            // 
            this.button_show.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_show.Location = new System.Drawing.Point(99, 12);
            this.button_show.Name = "button_show";
            this.button_show.Size = new System.Drawing.Size(75, 40);
            this.button_show.TabIndex = 12;
            this.button_show.Text = "查看";
            this.button_show.UseVisualStyleBackColor = true;
            this.button_show.Click += new System.EventHandler(this.button_show_Click);
            // 
            // menu
            // 
            this.menu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.常用命令ToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 440);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(639, 25);
            this.menu.TabIndex = 15;
            this.menu.Text = "menu";
            // 
            // 常用命令ToolStripMenuItem
            // 
            this.常用命令ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TextButton_reboot,
            this.TextButton_reset,
            this.TextBox_Longlight,
            this.TextBox_Queryeprom,
            this.TextButton_bell});
            this.常用命令ToolStripMenuItem.Name = "常用命令ToolStripMenuItem";
            this.常用命令ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.常用命令ToolStripMenuItem.Text = "常用命令";
            // 
            // TextButton_reboot
            // 
            this.TextButton_reboot.BackColor = System.Drawing.Color.Azure;
            this.TextButton_reboot.Name = "TextButton_reboot";
            this.TextButton_reboot.Size = new System.Drawing.Size(100, 23);
            this.TextButton_reboot.Text = "重启";
            this.TextButton_reboot.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextButton_reboot.Click += new System.EventHandler(this.button_reboot_Click);
            // 
            // TextButton_reset
            // 
            this.TextButton_reset.BackColor = System.Drawing.Color.Azure;
            this.TextButton_reset.Name = "TextButton_reset";
            this.TextButton_reset.Size = new System.Drawing.Size(100, 23);
            this.TextButton_reset.Text = "出厂设置";
            this.TextButton_reset.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextButton_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // TextBox_Longlight
            // 
            this.TextBox_Longlight.BackColor = System.Drawing.Color.Azure;
            this.TextBox_Longlight.Name = "TextBox_Longlight";
            this.TextBox_Longlight.Size = new System.Drawing.Size(100, 23);
            this.TextBox_Longlight.Text = "长发光";
            this.TextBox_Longlight.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextBox_Longlight.Click += new System.EventHandler(this.TextBox_Longlight_Click);
            // 
            // TextBox_Queryeprom
            // 
            this.TextBox_Queryeprom.BackColor = System.Drawing.Color.Azure;
            this.TextBox_Queryeprom.Name = "TextBox_Queryeprom";
            this.TextBox_Queryeprom.Size = new System.Drawing.Size(100, 23);
            this.TextBox_Queryeprom.Text = "查询eprom";
            this.TextBox_Queryeprom.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextBox_Queryeprom.Click += new System.EventHandler(this.TextBox_Queryeprom_Click);
            // 
            // TextButton_bell
            // 
            this.TextButton_bell.BackColor = System.Drawing.Color.Azure;
            this.TextButton_bell.Name = "TextButton_bell";
            this.TextButton_bell.Size = new System.Drawing.Size(100, 23);
            this.TextButton_bell.Text = "蜂鸣器";
            this.TextButton_bell.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextButton_bell.Click += new System.EventHandler(this.button_bell_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 25);
            // 
            // check_notes
            // 
            this.check_notes.AutoSize = true;
            this.check_notes.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_notes.Location = new System.Drawing.Point(75, 445);
            this.check_notes.Name = "check_notes";
            this.check_notes.Size = new System.Drawing.Size(48, 16);
            this.check_notes.TabIndex = 16;
            this.check_notes.Text = "记录";
            this.check_notes.UseVisualStyleBackColor = true;
            this.check_notes.CheckedChanged += new System.EventHandler(this.check_notes_CheckedChanged);
            // 
            // button_Link
            // 
            this.button_Link.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Link.Location = new System.Drawing.Point(12, 12);
            this.button_Link.Name = "button_Link";
            this.button_Link.Size = new System.Drawing.Size(75, 40);
            this.button_Link.TabIndex = 11;
            this.button_Link.Text = "连接";
            this.button_Link.UseVisualStyleBackColor = true;
            this.button_Link.Click += new System.EventHandler(this.button_Link_Click);
            // 
            // label_ponpass
            // 
            this.label_ponpass.AutoSize = true;
            this.label_ponpass.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ponpass.Location = new System.Drawing.Point(3, 300);
            this.label_ponpass.Name = "label_ponpass";
            this.label_ponpass.Size = new System.Drawing.Size(76, 16);
            this.label_ponpass.TabIndex = 47;
            this.label_ponpass.Text = "PON密码 :";
            // 
            // text_ponpass
            // 
            this.text_ponpass.Location = new System.Drawing.Point(81, 298);
            this.text_ponpass.MaxLength = 17;
            this.text_ponpass.Name = "text_ponpass";
            this.text_ponpass.Size = new System.Drawing.Size(160, 26);
            this.text_ponpass.TabIndex = 48;
            // 
            // check_ponpass
            // 
            this.check_ponpass.AutoSize = true;
            this.check_ponpass.Checked = true;
            this.check_ponpass.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_ponpass.Location = new System.Drawing.Point(244, 303);
            this.check_ponpass.Name = "check_ponpass";
            this.check_ponpass.Size = new System.Drawing.Size(15, 14);
            this.check_ponpass.TabIndex = 49;
            this.check_ponpass.UseVisualStyleBackColor = true;
            // 
            // BurnMac
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 465);
            this.Controls.Add(this.check_notes);
            this.Controls.Add(this.button_show);
            this.Controls.Add(this.button_Link);
            this.Controls.Add(this.button_star);
            this.Controls.Add(this.text_cmd);
            this.Controls.Add(this.group_parameter);
            this.Controls.Add(this.text_window);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BurnMac";
            this.Text = "mac 自动烧写";
            this.Load += new System.EventHandler(this.BurnMac_Load);
            this.group_parameter.ResumeLayout(false);
            this.group_parameter.PerformLayout();
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.TextBox text_window;
        private System.Windows.Forms.GroupBox group_parameter;
        public System.Windows.Forms.TextBox text_model;
        private System.Windows.Forms.Label label_model;
        public System.Windows.Forms.TextBox text_ponsn;
        public System.Windows.Forms.TextBox text_pon;
        private System.Windows.Forms.Label label_ponsn;
        private System.Windows.Forms.Label label_pon;
        public System.Windows.Forms.Button button_star;
        public System.Windows.Forms.Button button_show;
        public System.Windows.Forms.TextBox text_cmd;
        private System.Windows.Forms.Label label_Language;
        private System.Windows.Forms.MenuStrip menu;
        public System.Windows.Forms.ToolStripMenuItem 常用命令ToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        public System.Windows.Forms.Button button_Link;
        public System.Windows.Forms.RadioButton radio_Language1;
        public System.Windows.Forms.RadioButton radio_Language0;
        public System.Windows.Forms.CheckBox check_notes;
        public System.Windows.Forms.ToolStripTextBox TextButton_reboot;
        private System.Windows.Forms.ToolStripTextBox TextButton_reset;
        private System.Windows.Forms.ToolStripTextBox TextBox_Longlight;
        private System.Windows.Forms.ToolStripTextBox TextBox_Queryeprom;
        private System.Windows.Forms.ToolStripTextBox TextButton_bell;
        public System.Windows.Forms.CheckBox check_model;
        public System.Windows.Forms.CheckBox check_ponsn;
        public System.Windows.Forms.CheckBox check_pon;
        public System.Windows.Forms.CheckBox check_all;
        public System.Windows.Forms.CheckBox check_sn;
        public System.Windows.Forms.TextBox text_onusn;
        private System.Windows.Forms.Label label_sn;
        public System.Windows.Forms.CheckBox check_oui;
        public System.Windows.Forms.TextBox text_oui;
        private System.Windows.Forms.Label label_oui;
        private System.Windows.Forms.Label label_loid;
        private System.Windows.Forms.Label label_pass;
        public System.Windows.Forms.CheckBox check_pass;
        public System.Windows.Forms.CheckBox check_loid;
        public System.Windows.Forms.TextBox text_pass;
        public System.Windows.Forms.TextBox text_loid;
        public System.Windows.Forms.CheckBox check_ponpass;
        public System.Windows.Forms.TextBox text_ponpass;
        private System.Windows.Forms.Label label_ponpass;

        #endregion
    }
}
