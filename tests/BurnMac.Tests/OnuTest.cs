using System;
using System.IO;
using System.Text;
using OnuStub;
using Xunit;

// the form, user.conf and the working folder are shared, so tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BurnMac.Tests
{
    /// <summary>
    /// A form created as Program creates it, behind the licence check, against the ONU stand-in
    /// on its own loopback address.
    /// </summary>
    public abstract class OnuTest : IDisposable
    {
        protected const string Addr = "127.0.0.2";
        internal readonly Main Main = new Main();
        protected readonly Onu Onu = new Onu();

        protected OnuTest()
        {
            this.Onu.Start(Addr);
        }

        protected static string Conf(string language = "英文", string password = "admin", string notes = "false")
        {
            return "language&" + language + ";ponmac&00:11:22:33:44:56;ponsn&ABCD00000001;model&ONU100;oni&ABCD;onusn&0001;loid&L0001;ponpass&1234567890;Loidpass&P0001;addr&" + Addr + ";username&admin;password&" + password + ";notes&" + notes + ";";
        }

        //写入user.conf并读入窗体
        protected void Load(string conf = null)
        {
            File.WriteAllText("user.conf", conf ?? Conf());
            this.Main.ReadFile();
        }

        protected string Window
        {
            get { return this.Main.text_window.Text; }
        }

        protected static byte[] Ascii(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        public void Dispose()
        {
            this.Onu.Stop();
            this.Main.Dispose();
        }
    }
}
