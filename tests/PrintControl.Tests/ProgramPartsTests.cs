/*
 * Checks the pieces around a print run, each against something the test controls: the registry for
 * the link handler, a hand-built WM_COPYDATA message, a JobServer for downloads and jobs, a fresh
 * working directory for the log, and a fake connection point for the event provider. Anything that
 * makes a window runs through PrintRun.Show or InProcess on the tests' one window thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using Microsoft.Win32;
using WebPrint;
using Xunit;

namespace PrintControl.Tests
{
    /// <summary>Registration, a link handed on by a second start, the download dialog, the helpers and the event shim.</summary>
    public class ProgramPartsTests
    {
        [Fact]
        public void InitButtonRegistersTheLinkHandler()
        {
            // A leftover subkey is made first; afterwards shell must be the only subkey, so
            // registering replaces the old key tree rather than adding to it.
            RegistryKey stale = Registry.ClassesRoot.CreateSubKey(@"TorreTorPrint\stale");
            stale.Close();
            PrintRun run = PrintRun.Show(() =>
            {
                PrintInitForm form = new PrintInitForm();
                // The click comes once the form is shown, so it runs inside the message loop and
                // its success box can be read and closed.
                form.Shown += (sender, e) => ((Button)form.Controls["bntInit"]).PerformClick();
                return form;
            });

            Assert.Equal(new[] { "初始化打印组件成功" }, run.Boxes);
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("TorreTorPrint"))
            {
                Assert.Equal("URL:TorreTorPrint Protocol Handler", key.GetValue(""));
                Assert.Equal("", key.GetValue("URL Protocol"));
                Assert.Equal(new[] { "shell" }, key.GetSubKeyNames());
                // The executable path and %1 are each quoted, so a link arrives as the single
                // args[0].
                Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", key.OpenSubKey(@"shell\open\command").GetValue(""));
            }
        }

        /// <summary>MainForm as a running instance: WndProc is where Windows hands it a message.</summary>
        class RunningMainForm : MainForm
        {
            public RunningMainForm() : base("") { }
            /// <summary>
            /// WndProc is protected, so Receive exposes it to feed the form messages directly.
            /// </summary>
            public void Receive(Message message) { WndProc(ref message); }
        }

        [Fact]
        public void LinkHandedOnByCopyDataIsPrinted()
        {
            using (JobServer server = new JobServer())
            {
                WinAPI.COPYDATASTRUCT data = new WinAPI.COPYDATASTRUCT();
                data.lpData = server.Link(@"{ ""PrintParam"": [ { ""Key"": ""Handed"", ""Value"": ""on"" } ] }");
                // The structure is copied to unmanaged memory because WM_COPYDATA carries a
                // pointer to it in lParam.
                IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(data));
                Marshal.StructureToPtr(data, lParam, false);
                PrintRun run = PrintRun.Show(() =>
                {
                    Form other = new Form();
                    // MainForm is made only after another form is shown, so it is created inside a
                    // running message loop.
                    other.Shown += (sender, e) =>
                    {
                        RunningMainForm form = new RunningMainForm();
                        // A WM_USER message with the same data must not print; only the
                        // WM_COPYDATA that follows does, so exactly one ShowReport line is
                        // expected.
                        form.Receive(Message.Create(form.Handle, 0x0400, IntPtr.Zero, lParam));
                        form.Receive(Message.Create(form.Handle, 0x004A, IntPtr.Zero, lParam)); // WM_COPYDATA
                    };
                    return other;
                });
                // Freed only after Show returns, when nothing reads the structure any more.
                Marshal.FreeHGlobal(lParam);

                Assert.Null(run.OpenWindowText);
                Assert.StartsWith("ShowReport ", Assert.Single(run.Lines));
                Assert.Contains(" ParaNameStr=Handed ParaValueStr=on ", run.Lines[0]);
            }
        }

        [Fact]
        public void DownFileFormDownloadsOverAnOldFileAndClosesWithOKOnlyWhenTheDownloadWorked()
        {
            string strFile = Path.GetTempFileName();
            // The old content is longer than the new, so reading back exactly "new report" shows
            // the old bytes were all replaced.
            File.WriteAllText(strFile, "old content that is longer than the new");
            using (JobServer server = new JobServer())
            {
                string strUrl = server.Put("report.fr3", "new report");
                DialogResult result = DialogResult.None;
                DialogResult failed = DialogResult.None;
                string strShown = null;
                PrintRun.InProcess(r =>
                {
                    using (DownFileForm form = new DownFileForm(strFile, strUrl))
                    {
                        result = form.ShowDialog();
                        strShown = form.Controls["lb_fileName"].Text;
                    }
                    // A URL the server answers with 404 must not close the dialog with OK.
                    using (DownFileForm form = new DownFileForm(strFile + ".missing", server.Root + "missing.fr3"))
                    {
                        failed = form.ShowDialog();
                    }
                });

                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(strFile, strShown);
                Assert.Equal("new report", File.ReadAllText(strFile));
                Assert.NotEqual(DialogResult.OK, failed);
            }
            // File.Delete does nothing when the file is missing, so this also holds when the
            // failed download left nothing behind.
            File.Delete(strFile + ".missing");
            File.Delete(strFile);
        }

        [Fact]
        public void DAConvertConvertsOrGivesTheDefault()
        {
            Assert.Equal("12", DAConvert.ToString(12));
            // DBNull and text that does not parse give the type's default ("", 0, 0.0, false,
            // DateTime.MinValue) instead of throwing.
            Assert.Equal("", DAConvert.ToString(DBNull.Value));
            Assert.Equal(42, DAConvert.ToInt("42"));
            Assert.Equal(0, DAConvert.ToInt(DBNull.Value));
            Assert.Equal(0, DAConvert.ToInt("forty"));
            Assert.Equal(2.5, DAConvert.ToDouble(2.5m));
            Assert.Equal(0.0, DAConvert.ToDouble(DBNull.Value));
            Assert.Equal(0.0, DAConvert.ToDouble("half"));
            Assert.True(DAConvert.ToBoolean("true"));
            Assert.False(DAConvert.ToBoolean(DBNull.Value));
            Assert.False(DAConvert.ToBoolean("maybe"));
            Assert.Equal(new DateTime(2026, 8, 1), DAConvert.ToDateTime(new DateTime(2026, 8, 1)));
            Assert.Equal(DateTime.MinValue, DAConvert.ToDateTime(DBNull.Value));
            Assert.Equal(DateTime.MinValue, DAConvert.ToDateTime("someday"));
        }

        [Fact]
        public void WriteLogAppendsDatedEntriesUnderLog()
        {
            string strOldDir = Directory.GetCurrentDirectory();
            string strDir = Path.Combine(Path.GetTempPath(), "PrintControlLog" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            // WriteLog writes under a Log folder of the current directory, so the test switches to
            // a fresh folder and switches back in finally.
            Directory.SetCurrentDirectory(strDir);
            try
            {
                MainForm.WriteLog("first entry");
                MainForm.WriteLog("second entry");
            }
            finally
            {
                Directory.SetCurrentDirectory(strOldDir);
            }
            string strLog = File.ReadAllText(Path.Combine(strDir, "Log", DateTime.Now.ToString("yyyyMMdd") + ".txt"));
            // Each entry is a CRLF, a yyyy-MM-dd HH:mm:ss time, the text and a line of equals
            // signs, appended to a file named by today's date.
            Assert.Matches(@"^\r\n\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\r\nfirst entry\r\n=+\r\n\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\r\nsecond entry\r\n=+$", strLog);
            Directory.Delete(strDir, true);
        }

        [Fact]
        public void DeBase64GivesTheUtf8Text()
        {
            // The Base64 bytes are read as UTF-8, so both the Chinese text and the URL come back
            // unchanged.
            Assert.Equal("打印 http://x/?a=1", MainForm.DeBase64("5omT5Y2wIGh0dHA6Ly94Lz9hPTE="));
        }

        /// <summary>The control's side of the events: one connection point that keeps its advised sinks.</summary>
        sealed class ConnectionPoints : IConnectionPointContainer, IConnectionPoint
        {
            public Guid Asked;
            public Dictionary<int, object> Sinks = new Dictionary<int, object>();
            /// <summary>
            /// Advise pre-increments, so the first cookie is 101 and the second 102.
            /// </summary>
            int m_iLastCookie = 100;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Asked = riid; ppCP = this; }
            public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = ++m_iLastCookie; Sinks.Add(pdwCookie, pUnkSink); }
            /// <summary>
            /// Any cookie that is not currently advised fails the test, so a repeated or wrong
            /// Unadvise shows up.
            /// </summary>
            public void Unadvise(int dwCookie) { Assert.True(Sinks.Remove(dwCookie)); }
            /// <summary>
            /// The provider must not call the rest of the interface; these throw if it does.
            /// </summary>
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void EventProviderAdvisesASinkPerHandlerAndUnadvisesOnlyItsCookie()
        {
            ConnectionPoints points = new ConnectionPoints();
            // The provider type is read from the ComEventInterface attribute and built around the
            // container, as the runtime does for a COM object's events.
            Type provider = typeof(IWebPrintUnitEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            IWebPrintUnitEvents_Event events = (IWebPrintUnitEvents_Event)Activator.CreateInstance(provider, points);
            int iClicks = 0;
            short keyGot = 0;
            IWebPrintUnitEvents_OnClickEventHandler onClick = () => iClicks++;
            events.OnClick += onClick;
            events.OnKeyPress += (ref short Key) => { keyGot = Key; Key = 13; };

            // Advising looked up the connection point by the IID of IWebPrintUnitEvents.
            Assert.Equal(typeof(IWebPrintUnitEvents).GUID, points.Asked);
            Assert.Equal(new[] { 101, 102 }, points.Sinks.Keys);
            ((IWebPrintUnitEvents)points.Sinks[101]).OnClick();
            ((IWebPrintUnitEvents)points.Sinks[102]).OnClick();
            short key = 65;
            ((IWebPrintUnitEvents)points.Sinks[102]).OnKeyPress(ref key);
            // Sink 102 was advised for OnKeyPress, so OnClick on it does nothing and iClicks ends
            // at 1; 65 reaches the handler and its 13 comes back through ref.
            Assert.Equal(1, iClicks);
            Assert.Equal(65, keyGot);
            Assert.Equal(13, key);

            events.OnClick -= onClick;
            // Removing onClick unadvises only cookie 101; the key-press sink stays.
            Assert.Equal(new[] { 102 }, points.Sinks.Keys);
        }
    }
}
