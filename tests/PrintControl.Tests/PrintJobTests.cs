using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace PrintControl.Tests
{
    /// <summary>A print link, as a web page opens it, drives the control with what its JSON job holds.</summary>
    public class PrintJobTests
    {
        /// <summary>
        /// Single throws on none or several, so this also checks that the call was made exactly
        /// once.
        /// </summary>
        static string Line(PrintRun run, string strStart)
        {
            return run.Lines.Single(l => l.StartsWith(strStart + " "));
        }

        [Fact]
        public void ShowReportLinkDrivesTheControlWithEveryOptionOfItsJob()
        {
            using (JobServer server = new JobServer())
            {
                // The job uses every option: a RegValue whose ninth character is 1, buttons marked
                // to hide and to show, a zero and a non-zero margin, two of six dataset names,
                // three single pictures (one without a file name), a table picture, master
                // options, a parameter without Key and seven PrintData items.
                PrintRun run = PrintRun.Start(server.Link(@"{
                    ""ReportFileValue"": ""3C3F78"",
                    ""RegInfo"": { ""RegName"": ""Comp"", ""RegValue"": ""ABCDEFGH1XYZ"" },
                    ""ReportFileName"": ""sale.fr3"", ""PostUrl"": ""post.aspx"", ""PageSetUrl"": ""page.aspx"", ""PrintUrl"": ""printed.aspx"", ""Printer"": ""Office"",
                    ""ButtonHide"": { ""pbPrint"": false, ""pbExport"": false, ""pbZoom"": true },
                    ""Margin"": { ""LeftMargin"": 5, ""TopMargin"": 0 },
                    ""DataSetName"": { ""DataSetName1"": ""Head"", ""DataSetName3"": ""Lines"" },
                    ""PictureSingle"": [
                        { ""ReportObjectName"": ""Logo"", ""PictureFileName"": ""logo.bmp"", ""PictureFileValue"": ""424D"" },
                        { ""ReportObjectName"": ""Stamp"", ""PictureFileName"": ""stamp.bmp"", ""PictureFileValue"": ""424E"" },
                        { ""ReportObjectName"": ""NoFile"", ""PictureFileName"": """", ""PictureFileValue"": ""00"" } ],
                    ""PictureTableValue"": [ { ""PictureFileName"": ""p1.bmp"", ""PictureFileValue"": ""4241"" } ],
                    ""PictureTableSet"": [ { ""ReportObjectName"": ""Photo"", ""DataSetIndex"": 1, ""FieldName"": ""PicFile"" } ],
                    ""MasterOptions"": { ""MasterDataSeq"": 2, ""FieldName"": ""OrderNo"", ""IsNumber"": true },
                    ""PrintParam"": [ { ""Key"": ""Title"", ""Value"": ""Sales"" }, { ""Value"": ""no key"" }, { ""Key"": ""No"", ""Value"": ""42"" } ],
                    ""PrintData"": [ ""d1"", ""d2"", ""d3"", ""d4"", ""d5"", ""d6"", ""d7"" ]
                }"));

                Assert.Equal(0, run.ExitCode);
                // Traced from the job: CheckReg gets the RegValue minus its ninth character; only
                // buttons marked false are set, as 0; the zero TopMargin and the unnamed datasets
                // give no line; the picture without a file name is skipped; only the first
                // AddPicturePrint clears old pictures; the table picture binds DataSetIndex 1 and
                // field PicFile; the keyless parameter is dropped and the rest are joined by `~;
                // PrintData keeps its first six items; with no Method the call is ShowReport.
                Assert.Equal(new[] {
                    "CheckReg CompName=Comp RegCode=ABCDEFGHXYZ: refused, the stand-in has no licence to grant",
                    "ReportFileName = sale.fr3", "PostURL = post.aspx", "PageSetURL = page.aspx", "PrintURL = printed.aspx", "Printer = Office",
                    "pbPrint = 0", "pbExport = 0", "LeftMargin = 5", "DataSetName1 = Head", "DataSetName3 = Lines",
                    "SavePictureFile FileName=logo.bmp PictureValue=424D",
                    "AddPicturePrint ObjName=Logo IsFieldName=0 FileName=logo.bmp QRpNo= IsClearOld=1",
                    "SavePictureFile FileName=stamp.bmp PictureValue=424E",
                    "AddPicturePrint ObjName=Stamp IsFieldName=0 FileName=stamp.bmp QRpNo= IsClearOld=0",
                    "SavePictureFile FileName=p1.bmp PictureValue=4241",
                    "AddPicturePrint ObjName=Photo IsFieldName=1 FileName=PicFile QRpNo=1 IsClearOld=0",
                    "MasterOptions IsMastPrint=2 MastFieldName=OrderNo IsMastFieldTypeNumber=1",
                    "ShowReport FileValue=(6 chars) ParaNameStr=Title`~No ParaValueStr=Sales`~42 PrintData=d1|d2|d3|d4|d5|d6" }, run.Lines);
            }
        }

        [Fact]
        public void PrintDesignAndExportMethodsEachReachTheirCall()
        {
            string strDir = Path.Combine(Path.GetTempPath(), "PrintControlTests" + Guid.NewGuid().ToString("N"));
            string strNewPdf = Path.Combine(strDir, "a", "b", "out.pdf");
            string strOldPdf = Path.Combine(strDir, "old.pdf");
            using (JobServer server = new JobServer())
            {
                foreach (string strMethod in new[] { "PrintReport", "DesignReport" })
                {
                    // PrintReport and DesignReport reach the control call of the same name; the
                    // job has no ReportFileValue, yet the call must still get a non-empty
                    // FileValue.
                    PrintRun run = PrintRun.Start(server.Link(@"{ ""Method"": """ + strMethod + @""", ""PrintParam"": [ { ""Key"": ""A"", ""Value"": ""1"" } ], ""PrintData"": [ ""x"" ] }"));
                    Assert.Equal(0, run.ExitCode);
                    Assert.StartsWith(strMethod + " FileValue=(", Assert.Single(run.Lines));
                    // The single PrintData item is padded to six, so five empty fields follow x.
                    Assert.EndsWith(" ParaNameStr=A ParaValueStr=1 PrintData=x|||||", run.Lines[0]);
                    Assert.DoesNotContain("FileValue=(0 chars)", run.Lines[0]);
                }

                // ExportReportPdf calls ExportPDF with the given path, and the missing folders a
                // and b must exist afterwards.
                PrintRun export = PrintRun.Start(server.Link(@"{ ""Method"": ""ExportReportPdf"", ""ExportPdfFileName"": """ + strNewPdf + @""" }"));
                Assert.Equal(0, export.ExitCode);
                Assert.EndsWith(" ExportFileName=" + strNewPdf, Line(export, "ExportPDF"));
                Assert.True(Directory.Exists(Path.GetDirectoryName(strNewPdf)));

                File.WriteAllText(strOldPdf, "old");
                export = PrintRun.Start(server.Link(@"{ ""Method"": ""ExportReportPdf"", ""ExportPdfFileName"": """ + strOldPdf + @""" }"));
                Assert.EndsWith(" ExportFileName=" + strOldPdf, Line(export, "ExportPDF"));
                Assert.False(File.Exists(strOldPdf));

                // 不是 PDF 的已有文件不删
                string strOther = Path.Combine(strDir, "notes.txt");
                File.WriteAllText(strOther, "keep");
                export = PrintRun.Start(server.Link(@"{ ""Method"": ""ExportReportPdf"", ""ExportPdfFileName"": """ + strOther + @""" }"));
                Assert.EndsWith(" ExportFileName=" + strOther, Line(export, "ExportPDF"));
                Assert.Equal("keep", File.ReadAllText(strOther));
            }
            Directory.Delete(strDir, true);
        }

        [Fact]
        public void RegValueMarkedZeroLeavesOutTheRegisteredOptionsAndExportShows()
        {
            using (JobServer server = new JobServer())
            {
                // With 0 as the ninth RegValue character, CheckReg is still called and Printer
                // still set, but PostUrl, ButtonHide, Margin and DataSetName give no lines.
                PrintRun run = PrintRun.Start(server.Link(@"{
                    ""Method"": ""ExportReportPdf"", ""ExportPdfFileName"": ""out.pdf"",
                    ""RegInfo"": { ""RegName"": ""Comp"", ""RegValue"": ""ABCDEFGH0XYZ"" },
                    ""PostUrl"": ""post.aspx"", ""ButtonHide"": { ""pbPrint"": false }, ""Margin"": { ""LeftMargin"": 5 },
                    ""DataSetName"": { ""DataSetName1"": ""Head"" }, ""Printer"": ""Office"" }"));

                Assert.Equal(0, run.ExitCode);
                Assert.Equal(new[] {
                    "CheckReg CompName=Comp RegCode=ABCDEFGHXYZ: refused, the stand-in has no licence to grant",
                    "Printer = Office" }, run.Lines.Take(2));
                // The only other line is a ShowReport, so an export asked for under such a code is
                // shown as a preview instead.
                Assert.StartsWith("ShowReport ", Assert.Single(run.Lines.Skip(2)));
            }
        }

        [Fact]
        public void CookieUrlIsPingedAndAFailingPingDoesNotEndThePrint()
        {
            Exception unhandled = null;
            // Show runs MainForm in this process, so an exception left unhandled on any of its
            // threads reaches this handler.
            UnhandledExceptionEventHandler onUnhandled = (sender, e) => unhandled = (Exception)e.ExceptionObject;
            AppDomain.CurrentDomain.UnhandledException += onUnhandled;
            using (JobServer server = new JobServer())
            {
                string strPing = server.Put("ping", "ok");
                PrintRun run = PrintRun.Show(() => new MainForm(server.Link(@"{ ""CookieUrl"": { ""Cookie"": ""abc"", ""ServerUrl"": """ + strPing + @""" } }")));
                Assert.StartsWith("ShowReport ", Assert.Single(run.Lines));
                // The cookie is added as a query: ?cookie=abc on a bare URL, and &cookie=abc after
                // an existing query such as ?user=1.
                Assert.Equal("/ping?cookie=abc", server.WaitFor("/ping"));

                // gone is never served, so this ping gets a 404 while the print itself still goes
                // ahead.
                run = PrintRun.Show(() => new MainForm(server.Link(@"{ ""CookieUrl"": { ""Cookie"": ""abc"", ""ServerUrl"": """ + server.Root + @"gone?user=1"" } }")));
                Assert.StartsWith("ShowReport ", Assert.Single(run.Lines));
                Assert.Equal("/gone?user=1&cookie=abc", server.WaitFor("/gone"));
                // 404 的通知线程在此抛出；没接住就会结束整个程序
                Thread.Sleep(1000);
            }
            AppDomain.CurrentDomain.UnhandledException -= onUnhandled;
            // unhandled stays null only if the notifying thread dealt with the 404 itself.
            Assert.Null(unhandled);
        }

        [Fact]
        public void ErrorPathsShowTheirBoxAndEndOrKeepTheWindow()
        {
            using (JobServer server = new JobServer())
            {
                // An unknown Method shows its box and closes the window: OpenWindowText stays null
                // because the form was gone before the time limit.
                PrintRun run = PrintRun.Show(() => new MainForm(server.Link(@"{ ""Method"": ""Preview"" }")));
                Assert.Equal(new[] { "报表调用方法：Preview不存在" }, run.Boxes);
                Assert.Null(run.OpenWindowText);

                run = PrintRun.Show(() => new MainForm(server.Link("{ }")));
                Assert.Equal(new[] { "报表文件内容错误" }, run.Boxes);
                Assert.Null(run.OpenWindowText);

                // Text that is not JSON gets a box starting with the conversion error, and no
                // control call is made.
                run = PrintRun.Show(() => new MainForm(server.Link("this is not a JSON job")));
                Assert.StartsWith("报表文件内容转换为JSON异常：", Assert.Single(run.Boxes));
                Assert.Null(run.OpenWindowText);
                Assert.Empty(run.Lines);

                string strMissing = server.Root + "missing.json";
                // The link is built by hand, so no job is served at that path and the download
                // gets a 404. At the three-second limit the window is still open, showing the URL
                // and the download error in txtParam instead of a box.
                run = PrintRun.Show(() => new MainForm("TorreTorPrint:" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strMissing))), 3);
                Assert.Empty(run.Boxes);
                Assert.Contains(strMissing + "\r\n下载JSON文件异常：", run.OpenWindowText);
                Assert.Contains("404", run.OpenWindowText);
                Assert.Empty(run.Lines);
            }
        }
    }
}
