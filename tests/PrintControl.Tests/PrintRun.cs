using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrintControl.Tests
{
    /// <summary>
    /// Serves print jobs and anything else the tests name on 127.0.0.1; other paths answer 404.
    /// Every request's path and query is kept in Requests.
    /// </summary>
    sealed class JobServer : IDisposable
    {
        readonly HttpListener m_Listener = new HttpListener();
        readonly Dictionary<string, string> m_Files = new Dictionary<string, string>();
        public readonly List<string> Requests = new List<string>();
        public readonly string Root;

        public JobServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            m_Listener.Prefixes.Add(Root);
            m_Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext context;
                try { context = m_Listener.GetContext(); } catch (Exception) { return; }
                string strBody;
                lock (m_Files)
                {
                    Requests.Add(context.Request.Url.PathAndQuery);
                    m_Files.TryGetValue(context.Request.Url.AbsolutePath, out strBody);
                }
                if (strBody == null) context.Response.StatusCode = 404;
                byte[] bytes = Encoding.UTF8.GetBytes(strBody ?? "not found");
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>Serves strBody at /strName and gives its URL.</summary>
        public string Put(string strName, string strBody)
        {
            lock (m_Files) m_Files["/" + strName] = strBody;
            return Root + strName;
        }

        /// <summary>The link a web page opens for a job served here.</summary>
        public string Link(string strJob)
        {
            return "TorreTorPrint:" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Put("job" + Guid.NewGuid().ToString("N") + ".json", strJob)));
        }

        /// <summary>Waits up to ten seconds for a request whose path and query starts with strStart.</summary>
        public string WaitFor(string strStart)
        {
            for (int i = 0; i < 100; i++)
            {
                lock (m_Files)
                {
                    string strFound = Requests.FirstOrDefault(r => r.StartsWith(strStart));
                    if (strFound != null) return strFound;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        public void Dispose()
        {
            m_Listener.Close();
        }
    }

    /// <summary>What one run of PrintControl left behind.</summary>
    sealed class PrintRun
    {
        /// <summary>The stand-in's lines, without their prefix.</summary>
        public List<string> Lines = new List<string>();
        /// <summary>The text of every error box, in the order shown; each was closed.</summary>
        public List<string> Boxes = new List<string>();
        /// <summary>The window's text box when the window was still open at the time limit.</summary>
        public string OpenWindowText;
        public int ExitCode;

        void Read(string strOutput)
        {
            const string strPrefix = "WebPrint stand-in: ";
            foreach (string strLine in strOutput.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (strLine.StartsWith(strPrefix)) Lines.Add(strLine.Substring(strPrefix.Length).TrimEnd('\r'));
            }
        }

        /// <summary>Starts the built PrintControl.exe under Mono as a user's browser would, and waits for it to end.</summary>
        public static PrintRun Start(string strArgument)
        {
            string strExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintControl.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + strExe + "\" \"" + strArgument + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(60000))
                {
                    process.Kill();
                    throw new TimeoutException("PrintControl did not end");
                }
                PrintRun run = new PrintRun();
                run.ExitCode = process.ExitCode;
                run.Read(output.Result);
                return run;
            }
        }

        /// <summary>
        /// Runs a form in this process as Program.Main runs MainForm, on the window thread:
        /// every error box it shows is read and closed, and the form is closed after iSeconds if it
        /// is still open.
        /// </summary>
        public static PrintRun Show(Func<Form> makeForm, int iSeconds = 20)
        {
            return InProcess(run =>
            {
                Form form = makeForm();
                DateTime end = DateTime.Now.AddSeconds(iSeconds);
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        {
                            if (open.GetType().Name == "MessageBoxForm")
                            {
                                run.Boxes.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                                open.Close();
                            }
                        }
                        if (DateTime.Now > end && !form.IsDisposed)
                        {
                            run.OpenWindowText = form.Controls["txtParam"] == null ? "" : form.Controls["txtParam"].Text;
                            form.Close();
                        }
                    };
                    timer.Start();
                    Application.Run(form);
                }
            });
        }

        /// <summary>
        /// The one window thread of the tests: Mono posts every window's async callbacks to the
        /// thread that made the first window, so all windows are made here.
        /// </summary>
        static readonly BlockingCollection<Action> s_WindowWork = new BlockingCollection<Action>();

        static PrintRun()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action work in s_WindowWork.GetConsumingEnumerable()) work();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs body on the window thread, reading the stand-in's lines from what it writes to the
        /// console.
        /// </summary>
        public static PrintRun InProcess(Action<PrintRun> body)
        {
            PrintRun run = new PrintRun();
            StringWriter output = new StringWriter();
            TextWriter oldOut = Console.Out;
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            Console.SetOut(output);
            try
            {
                s_WindowWork.Add(() =>
                {
                    try { body(run); } catch (Exception ex) { error = ex; } finally { done.Set(); }
                });
                Assert.True(done.WaitOne(60000), "the window did not close");
            }
            finally
            {
                Console.SetOut(oldOut);
            }
            if (error != null) throw new Exception("the run failed", error);
            run.Read(output.ToString());
            return run;
        }
    }
}
