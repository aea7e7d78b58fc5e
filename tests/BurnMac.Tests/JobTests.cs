/*
 * Drives the Main form's click, key-press and check handlers against the Onu object from the
 * OnuTest base, then checks what reached the device (its tag Table, Sessions and flags), the
 * output window, the key&value; entries of user.conf and the daily burn log. The tag numbers
 * follow the Onu's listing: 32769 MAC1, 256 MAC2, 2176 and 2177 GPONSN1 and GPONSN2, 2180 LOID,
 * 2182 EPONSN and 2183 MODEL.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BurnMac.Tests
{
    public class JobTests : OnuTest
    {
        [Fact]
        public void StartWithoutUnlockFileShowsTheLicenceMessageAndEnds()
        {
            File.WriteAllText("user.conf", Conf());
            string shown = null;
            int ticks = 0;
            // A Forms timer ticks on the thread running Main's message loop, so it can find the
            // modal box while Main waits on it; after 100 ticks, about 10 s, it ends the loop so a
            // missing box fails the assert instead of hanging.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // Mono's message box keeps its text in this field
                        shown = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        // Closing the box lets Main's code go on; the test expects Main to end so
                        // that Application.Run returns.
                        form.Close();
                        return;
                    }
                if (++ticks > 100)
                    Application.ExitThread();
            };
            timer.Start();
            Application.Run(new Main());
            timer.Stop();
            Assert.Equal("未解密程序只能使用三天", shown);
        }

        [Fact]
        public void ReadFileFillsTheFormAndSavesNothingWhileLoading()
        {
            string conf = Conf(language: "中文", notes: "true");
            this.Load(conf);
            Assert.True(this.Main.radio_Language0.Checked);
            Assert.True(this.Main.check_notes.Checked);
            Assert.Equal("00:11:22:33:44:56", this.Main.text_pon.Text);
            Assert.Equal("ABCD00000001", this.Main.text_ponsn.Text);
            Assert.Equal("ONU100", this.Main.text_model.Text);
            Assert.Equal("ABCD", this.Main.text_oui.Text);
            Assert.Equal("0001", this.Main.text_onusn.Text);
            Assert.Equal("L0001", this.Main.text_loid.Text);
            Assert.Equal("1234567890", this.Main.text_ponpass.Text);
            Assert.Equal("P0001", this.Main.text_pass.Text);
            // Filling the controls must not rewrite user.conf: the file still equals the text Conf
            // produced.
            Assert.Equal(conf, File.ReadAllText("user.conf"));
        }

        [Fact]
        public void WriteSendsTheCheckedFieldsSavesThemAndViewShowsThemDecoded()
        {
            this.Load();
            // The seeded values show which fields the burn touches: LOID is cleared because its
            // text is empty, and MODEL keeps OLD because its box is unchecked.
            this.Onu.Table[2180] = Ascii("OLDLOID");
            this.Onu.Table[2183] = Ascii("OLD");
            this.Main.text_pon.Text = "00:11:22:33:44:60";
            this.Main.text_loid.Text = "";
            this.Main.check_model.Checked = false;
            this.Main.button_star_Click(null, EventArgs.Empty);

            Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x60 }, this.Onu.Table[32769]);
            // MAC2 is the MAC after the entered PON MAC, so ...:60 gives ...:61.
            Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x61 }, this.Onu.Table[256]);
            Assert.Equal(Ascii("ABCD"), this.Onu.Table[2176]);
            // The PON SN ABCD00000001 is split after four characters into tags 2176 and 2177, and
            // tag 2182 gets it whole.
            Assert.Equal(Ascii("00000001"), this.Onu.Table[2177]);
            Assert.Equal(Ascii("ABCD00000001"), this.Onu.Table[2182]);
            Assert.False(this.Onu.Table.ContainsKey(2180));
            Assert.Equal(Ascii("OLD"), this.Onu.Table[2183]);
            Assert.Contains("ponmac&00:11:22:33:44:60;", File.ReadAllText("user.conf"));

            this.Main.text_window.Text = "";
            this.Main.button_show_Click(null, EventArgs.Empty);
            Assert.Contains("PON MAC: 00:11:22:33:44:60", this.Window);
            // Shown as ABCD-0001, the OUI and SN joined by a hyphen.
            Assert.Contains("设备标识: ABCD-0001", this.Window);
            Assert.Contains("校验码: P0001", this.Window);
            Assert.Contains("PON SN: ABCD00000001", this.Window);
            Assert.Contains("PON密码: 1234567890", this.Window);
            // The model reads back as OLD, the value left on the device, not the form's.
            Assert.Contains("型号: OLD", this.Window);

            // a PON SN shorter than its 4-character first part
            this.Main.text_ponsn.Text = "AB";
            this.Main.button_star_Click(null, EventArgs.Empty);
            Assert.Equal(Ascii("AB"), this.Onu.Table[2176]);
            // "AB" gives a first part of "AB" and an empty second part, which the Onu stores with
            // length 0; the re-enabled start button shows the burn ran to its end.
            Assert.Empty(this.Onu.Table[2177]);
            Assert.Equal(Ascii("AB"), this.Onu.Table[2182]);
            Assert.True(this.Main.button_star.Enabled);
        }

        [Fact]
        public void ViewOfAnOnuWithoutMacReportsTheBurnFailed()
        {
            this.Load();
            this.Main.button_show_Click(null, EventArgs.Empty);
            Assert.Contains("onu烧写失败", this.Window);

            // a listing without the MAC entry at all ends in the same failure
            this.Onu.NoTagTable = true;
            this.Main.text_window.Text = "";
            this.Main.button_show_Click(null, EventArgs.Empty);
            Assert.Contains("onu烧写失败", this.Window);
        }

        [Fact]
        public void ConnectShowsTheListingAndARefusedLoginFails()
        {
            this.Load(Conf(password: "wrong"));
            this.Main.button_Link_Click(null, EventArgs.Empty);
            Assert.Contains("onu连接失败...", this.Window);
            // A refused login must not go on to list the tags.
            Assert.DoesNotContain("ID: 32769", this.Window);

            this.Load();
            this.Main.button_Link_Click(null, EventArgs.Empty);
            Assert.Contains("onu连接成功...", this.Window);
            // Show right-aligns names in 12 columns, so MAC1 has eight spaces before it.
            Assert.Contains("        MAC1 ID: 32769 is not found", this.Window);
        }

        [Fact]
        public void RebootAndResetReachTheOnuAndTheNextClickConnectsAgain()
        {
            this.Load();
            this.Main.button_reboot_Click(null, EventArgs.Empty);
            // Each command runs in its own login, so LastSession holds that one line; the Onu
            // drops the session after reboot and after reset.
            Assert.Equal(new[] { "reboot" }, this.Onu.LastSession);
            this.Main.button_reset_Click(null, EventArgs.Empty);
            Assert.Equal(new[] { "sidbg 1 DB reset" }, this.Onu.LastSession);
            this.Main.button_Link_Click(null, EventArgs.Empty);
            // Three logins, for reboot, reset and link, show the link click connected again after
            // the dropped sessions.
            Assert.Equal(3, this.Onu.Sessions.Count);
        }

        [Fact]
        public void LongLightLoadsTheModuleFirstAndQueryEpromTellsEponFromGpon()
        {
            this.Load();
            this.Main.TextBox_Longlight_Click(null, EventArgs.Empty);
            // The module is loaded first, since the Onu rejects bobtest commands until GN25L95.ko
            // is in.
            Assert.Equal(new[] { "insmod /kmodule/GN25L95.ko", "bobtest prbs_set 2", "bobtest iic_to_eeprom" }, this.Onu.LastSession);
            Assert.Contains("bobtest iic_to_eeprom: ok", this.Window);

            this.Main.TextBox_Queryeprom_Click(null, EventArgs.Empty);
            // Register 162 186 reads 90 for the EPON program and 10 for GPON; the line uses a
            // full-width colon.
            Assert.Contains("90：当前eeprom程序为EPON", this.Window);
            this.Onu.Gpon = true;
            this.Main.TextBox_Queryeprom_Click(null, EventArgs.Empty);
            Assert.Contains("10：当前eeprom程序为GPON", this.Window);
        }

        [Fact]
        public void CommandLineSendsOnEnterOnly()
        {
            this.Load();
            this.Main.text_cmd.Text = "sismac show";
            this.Main.text_cmd_Press(null, new KeyPressEventArgs('s'));
            // Any key but Enter sends nothing, so no login happens at all.
            Assert.Empty(this.Onu.Sessions);
            this.Main.text_cmd_Press(null, new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { "sismac show" }, this.Onu.LastSession);
            Assert.Contains("MAC1 ID: 32769", this.Window);
        }

        [Fact]
        public void NotesAndLanguageAreSavedWhenChangedAndTheBurnSendsTheLanguage()
        {
            this.Load();
            this.Main.check_notes.Checked = true;
            // Each change is saved at once as a key&value; entry.
            Assert.Contains("notes&true;", File.ReadAllText("user.conf"));
            this.Main.check_notes.Checked = false;
            this.Main.radio_Language0.Checked = true;
            Assert.Contains("language&中文;", File.ReadAllText("user.conf"));
            this.Main.button_star_Click(null, EventArgs.Empty);
            // The Onu keeps the language only on "sidbg 1 DB save", so "0" shows the burn sent the
            // set and then the save, with 中文 sent as 0.
            Assert.Equal("0", this.Onu.Language);
        }

        [Fact]
        public void BuzzerInTheMenuRingsTheFxsLineTwice()
        {
            this.Load();
            foreach (ToolStripItem item in this.Main.常用命令ToolStripMenuItem.DropDownItems)
                if (item.Text == "蜂鸣器")
                    item.PerformClick();
            string[] ring = { "sidbg 2 BoardControl vt fxs 0 1", "sidbg 2 BoardControl vt stop 0 1" };
            // Both rings come in one session, on then stop, twice.
            Assert.Equal(new[] { ring[0], ring[1], ring[0], ring[1] }, this.Onu.LastSession);
            Assert.Contains("fxs 0: ringing", this.Window);
            Assert.Contains("fxs 0: idle", this.Window);
        }

        [Fact]
        public void SelectAllChecksAndUnchecksTheEightFieldBoxes()
        {
            CheckBox[] boxes = { this.Main.check_pon, this.Main.check_oui, this.Main.check_sn, this.Main.check_loid, this.Main.check_pass, this.Main.check_ponsn, this.Main.check_ponpass, this.Main.check_model };
            // Setting false before true exercises both directions whatever the box held; an
            // assignment that does not change Checked raises no event.
            this.Main.check_all.Checked = false;
            Assert.All(boxes, box => Assert.False(box.Checked));
            this.Main.check_all.Checked = true;
            Assert.All(boxes, box => Assert.True(box.Checked));
        }

        [Fact]
        public void TheDailyLogCountsEveryLoggedBurnInItsHeader()
        {
            string log = "D:\\mac记录\\" + DateTime.Now.ToString("D") + ".txt";
            // Deleting the log makes this the day's first burn; the file is in D:\mac记录 and named
            // by the long date.
            File.Delete(log);
            this.Load(Conf(notes: "true"));
            this.Main.button_star_Click(null, EventArgs.Empty);
            string header = "共计烧录 1个onu\r\n其中 0个失败， 1个成功。\r\n";
            string first = File.ReadAllText(log);
            Assert.StartsWith(header + "---------------", first);

            // the day's tenth burn: both counts gain a digit and the entries stay whole
            File.WriteAllText(log, first.Replace(" 1个", " 9个"));
            this.Main.button_star_Click(null, EventArgs.Empty);
            // The tenth burn must rewrite both counts in a longer header and keep the old entry
            // whole before the new one's dash line.
            Assert.StartsWith("共计烧录 10个onu\r\n其中 0个失败， 10个成功。\r\n" + first.Substring(header.Length) + "---------------", File.ReadAllText(log));
        }
    }
}
