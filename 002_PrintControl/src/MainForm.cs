/*
 * Turns one print request into a report action and then ends the program. A request arrives either
 * as the startup string, handled on Load, or as a string another process sends in a window
 * message. Both reach ProcessPrint, which strips a scheme prefix, Base64-decodes a URL, downloads
 * a JSON job file to the temp folder, parses it and copies its sections into a WebPrintUnit. The
 * last step calls the preview, print, design or PDF export method the JSON names, deletes the temp
 * file and exits, while the text box keeps a visible trace of input and download errors.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WebPrint;
using System.Net;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Threading;

namespace PrintControl
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Holds the startup request until Load; it is not read again afterwards.
        /// </summary>
        string strParam = "";
        public MainForm(string strInputParam)
        {
            strParam = strInputParam;
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Running in Load means the form exists before work starts; ProcessPrint ends the
            // application itself on most paths.
            ProcessPrint(strParam);
        }

        ///重写DefWndProc侦听消息
        protected override void DefWndProc(ref Message pMessage)
        {
            // A message with this id carries a COPYDATASTRUCT pointer in LParam, letting another
            // process hand over a request in the same format as the startup argument; every other
            // message goes to the default handling.
            if (pMessage.Msg == WinAPI.WMA_InterPro)						   //接收到其他进程消息
            {
                WinAPI.COPYDATASTRUCT pp = new WinAPI.COPYDATASTRUCT();
                // GetLParam marshals the pointed-to memory into a new structure of this type, so
                // the runtime type is needed here.
                Type type = pp.GetType();
                pp = (WinAPI.COPYDATASTRUCT)pMessage.GetLParam(type);  // 接收调用参数

                string data = pp.lpData;
                ProcessPrint(data);
            }
            else
            {
                base.DefWndProc(ref pMessage);
            }
        }

        /// <summary>
        /// Runs one whole job in order: decode, download, parse, configure webPrint, run the chosen
        /// action, clean up, exit. Each JSON section is optional, and a missing one leaves the
        /// WebPrintUnit setting untouched.
        /// </summary>
        private void ProcessPrint(string strBaseURL)
        {
            // Starts true and becomes false only when a RegInfo value has a ninth character of
            // "0"; while false, the PostUrl, ButtonHide, Margin and DataSetName sections are
            // ignored and a PDF export request turns into a preview.
            bool bReg = true;

            // An empty request has nothing to decode, so the program ends at once.
            if (strBaseURL == "")
            {
                Application.Exit();
                return;
            }
            // A link opened through the registered URL scheme arrives with its scheme prefix;
            // Replace removes every occurrence of either prefix, leaving the Base64 text.
            if (strBaseURL.StartsWith("chulinprint:") || strBaseURL.StartsWith("TorreTorPrint:") )
            {
                strBaseURL = strBaseURL.Replace("chulinprint:", "").Replace("TorreTorPrint:", "");
            }
            // The remaining text must be Base64 of a UTF-8 URL; DeBase64 does the decoding.
            string strURL = DeBase64(strBaseURL);
            // Appends rather than replaces, so a request received later by message adds to the
            // trace of earlier ones.
            txtParam.Text = txtParam.Text + strBaseURL + "\r\n" + strURL;
            string strTempPath = System.IO.Path.GetTempPath() + "\\TorreTorPrintTemp\\";
            if (!System.IO.Directory.Exists(strTempPath))
            {
                System.IO.Directory.CreateDirectory(strTempPath);
            }
            Random r = new Random();
            // Second-resolution time plus Random.Next(999999), a number from 0 to 999998, keeps
            // two files from the same second apart unless both draws match.
            string strDownFile = strTempPath + "PrintTemp" + DateTime.Now.ToString("yyyyMMddHHmmss") + r.Next(999999) + ".txt";
            
            //下载文件
            try
            {
                WebClientEx wc = new WebClientEx();
                wc.Timeout = 50000;
                // DownloadFile blocks the UI thread until the whole JSON file is written or the
                // call throws.
                wc.DownloadFile(new Uri(strURL), strDownFile);
            }
            catch (Exception ex)
            {
                // Unlike the later failures, this path neither shows a message box nor exits, so
                // the form stays open with the error in the text box.
                txtParam.Text = txtParam.Text + "\r\n下载JSON文件异常：" + ex.Message;
                return;
            }

            if (!System.IO.File.Exists(strDownFile))
            {
                System.Windows.Forms.MessageBox.Show("下载报表文件不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            string strText = File.ReadAllText(strDownFile, System.Text.Encoding.UTF8);
            // Text under 10 characters is treated as a broken job and rejected; the temp file is
            // removed before exiting.
            if (strText.Length < 10)
            {
                System.Windows.Forms.MessageBox.Show("报表文件内容错误", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.IO.File.Delete(strDownFile);
                Application.Exit();
                return;
            }

            //转换成JSON
            JObject jsonValue = null;
            try
            {
                // JObject.Parse needs a JSON object at the top level; an array or malformed text
                // throws and ends the program after the message.
                jsonValue = JObject.Parse(strText);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("报表文件内容转换为JSON异常：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.IO.File.Delete(strDownFile);
                Application.Exit();
                return;
            }

            // Every section below configures this one instance, and the action call at the end
            // runs on it.
            WebPrintUnit webPrint = new WebPrintUnit();
            string strReportFileValue = GetJsonString(jsonValue, "ReportFileValue", "");
            // With no ReportFileValue in the JSON, a fixed hex string held in the code is passed
            // as the report definition instead.
            if (strReportFileValue == "")
            {//未加载REP文件内容（使用服务端的）
                strReportFileValue = "3C3F786D6C2076657273696F6E3D22312E302220656E636F64696E673D227574662D38223F3E0D0A3C546672785265706F72742056657273696F6E3D22342E392E33322220446F744D61747269785265706F72743D2246616C73652220496E6946696C653D225C536F6674776172655C46617374205265706F7274732220507265766965774F7074696F6E732E427574746F6E733D22333538332220507265766965774F7074696F6E732E5A6F6F6D3D223122205072696E744F7074696F6E732E5072696E7465723D22D4A4C9E822205072696E744F7074696F6E732E5072696E744F6E53686565743D223022205265706F72744F7074696F6E732E437265617465446174653D2234333336342E3631373932323839333522205265706F72744F7074696F6E732E4465736372697074696F6E2E546578743D2222205265706F72744F7074696F6E732E4C6173744368616E67653D2234333336342E3631383430323037313822205363726970744C616E67756167653D2250617363616C5363726970742220536372697074546578742E546578743D22626567696E262331333B262331303B262331333B262331303B656E642E222050726F70446174613D2230343443363536363734303230383033353436463730303230383038343436313734363137333635373437333031303130433332303030303030323034343631373436313533363537343344323234363732373834343631373436313533363537343331323232303434363137343631353336353734344536313644363533443232363637323738343434323434363137343631373336353734333132323030303030393536363137323639363136323643363537333031303030353533373437393643363530313030223E0D0A20203C546672784461746150616765204E616D653D224461746122204865696768743D223130303022204C6566743D22302220546F703D2230222057696474683D2231303030222F3E0D0A20203C546672785265706F727450616765204E616D653D2250616765312220506170657257696474683D22323130222050617065724865696768743D223239372220506170657253697A653D223922204C6566744D617267696E3D223130222052696768744D617267696E3D2231302220546F704D617267696E3D2231302220426F74746F6D4D617267696E3D2231302220436F6C756D6E57696474683D22302220436F6C756D6E506F736974696F6E732E546578743D222220484775696465732E546578743D222220564775696465732E546578743D22222F3E0D0A3C2F546672785265706F72743E0D0A";
            }
            if (jsonValue["CookieUrl"] != null)
            {
                string strCookie = GetJsonString(jsonValue["CookieUrl"], "Cookie", "");
                string strServerUrl = GetJsonString(jsonValue["CookieUrl"], "ServerUrl", "");
                // The notification needs a non-empty cookie and a server URL containing "http" in
                // any case; the cookie is escaped and joined with "&" or "?" depending on whether
                // a query already exists, e.g. "x?y=1" with cookie "a=b" becomes
                // "x?y=1&cookie=a%3Db".
                if (strCookie != "" && strServerUrl.ToLower().Contains("http"))
                {
                    if (strServerUrl.Contains("?"))
                    {
                        strServerUrl = strServerUrl + "&cookie=" + Uri.EscapeDataString(strCookie);
                    }
                    else
                    {
                        strServerUrl = strServerUrl + "?cookie=" + Uri.EscapeDataString(strCookie);
                    }
                    // The request is handed to ThreadEx.StartThread, and the empty catch keeps a
                    // failing request from stopping the print job.
                    ThreadEx.StartThread(new System.Threading.ThreadStart(() =>
                    {
                        try
                        {
                            HttpClient.HttpGet(strServerUrl);
                        }
                        catch (Exception)
                        {//通知发出即不管，失败不影响打印
                        }
                    }));
                }
            }
            string strRegName = "";
            string strRegValue = "";
            if (jsonValue["RegInfo"] != null)
            {
                strRegName = GetJsonString(jsonValue["RegInfo"], "RegName", "");
                strRegValue = GetJsonString(jsonValue["RegInfo"], "RegValue", "");
                if (strRegName != "" && strRegValue != "")
                {
                    // A value of 9 or more characters carries a flag at index 8, which is cut out
                    // before CheckReg; e.g. "ABCDEFGH0XYZ" gives flag "0" (bReg false) and value
                    // "ABCDEFGHXYZ". Shorter values go through unchanged and keep bReg true.
                    if (strRegValue.Length >= 9)
                    {//解析激活信息  1-8位为注册信息，第9位为标记解释：0-不显示评估标志  1-显示评估标志
                        string strMark = strRegValue.Substring(8, 1);
                        if (strMark == "0")
                        {
                            bReg = false; //说明不显示评估硬件信息
                        }

                        strRegValue = strRegValue.Substring(0, 8) + strRegValue.Substring(9);
                    }
                    webPrint.CheckReg(strRegName, strRegValue);
                }
            }
            // Each optional string setting is copied only when the key exists and its text is
            // non-empty, so an empty string never overwrites the WebPrintUnit value.
            if (jsonValue["ReportFileName"] != null)
            {//报表定义文件名
                if (GetJsonString(jsonValue, "ReportFileName") != "")
                {
                    webPrint.ReportFileName = GetJsonString(jsonValue, "ReportFileName");
                }
            }
            if (jsonValue["PostUrl"] != null && bReg)
            {//报表参数回调文件名
                if (GetJsonString(jsonValue, "PostUrl") != "")
                {
                    webPrint.PostURL = GetJsonString(jsonValue, "PostUrl");
                }
            }
            if (jsonValue["PageSetUrl"] != null)
            {//报表页面回调文件名
                if (GetJsonString(jsonValue, "PageSetUrl") != "")
                {
                    webPrint.PageSetURL = GetJsonString(jsonValue, "PageSetUrl");
                }
            }
            if (jsonValue["PrintUrl"] != null)
            {//打印完成回调文件名
                if (GetJsonString(jsonValue, "PrintUrl") != "")
                {
                    webPrint.PrintURL = GetJsonString(jsonValue, "PrintUrl");
                }
            }
            if (jsonValue["Printer"] != null)
            {//指定打印机
                if (GetJsonString(jsonValue, "Printer") != "")
                {
                    webPrint.Printer = GetJsonString(jsonValue, "Printer");
                }
            }
            string strSetParamName = "";
            string strSetParamValue = "";
            if (jsonValue["PrintParam"] != null)
            {
                // Entries without a Key are skipped; names and values are appended together, so
                // position i in one list matches position i in the other, and a missing Value adds
                // an empty slot.
                foreach (JToken paramValue in jsonValue["PrintParam"])
                {
                    if (GetJsonString(paramValue, "Key") == "")
                    {
                        continue;
                    }
                    strSetParamName = strSetParamName + GetJsonString(paramValue, "Key", "") + "`~";
                    strSetParamValue = strSetParamValue + GetJsonString(paramValue, "Value", "") + "`~";
                }
                // Removes the trailing "`~" separator: keys a and b with values 1 and 2 give
                // "a`~b" and "1`~2"; with no valid entries both strings stay empty.
                if (strSetParamName.Length > 2)
                {
                    strSetParamName = strSetParamName.Substring(0, strSetParamName.Length - 2);
                }
                if (strSetParamValue.Length > 2)
                {
                    strSetParamValue = strSetParamValue.Substring(0, strSetParamValue.Length - 2);
                }
            }
            // GetJsonBool defaults to true, so a missing key keeps its button; only an explicit
            // false sets that flag to 0.
            if (jsonValue["ButtonHide"] != null && bReg)
            {//隐藏按钮
                if (!Convert.ToBoolean(GetJsonBool(jsonValue["ButtonHide"], "pbPrint")))
                {
                    webPrint.pbPrint = 0;
                }
                if (!Convert.ToBoolean(GetJsonBool(jsonValue["ButtonHide"], "pbLoad")))
                {
                    webPrint.pbLoad = 0;
                }
                if (!Convert.ToBoolean(GetJsonBool(jsonValue["ButtonHide"], "pbSave")))
                {
                    webPrint.pbSave = 0;
                }
                if (!Convert.ToBoolean(GetJsonBool(jsonValue["ButtonHide"], "pbExport")))
                {
                    webPrint.pbExport = 0;
                }
                if (!Convert.ToBoolean(GetJsonBool(jsonValue["ButtonHide"], "pbZoom")))
                {
                    webPrint.pbZoom = 0;
                }
                if (!Convert.ToBoolean(GetJsonBool(jsonValue["ButtonHide"], "pbFind")))
                {
                    webPrint.pbFind = 0;
                }
                if (!Convert.ToBoolean(GetJsonBool(jsonValue["ButtonHide"], "pbOutline")))
                {
                    webPrint.pbOutline = 0;
                }
                if (!Convert.ToBoolean(GetJsonBool(jsonValue["ButtonHide"], "pbPageSetup")))
                {
                    webPrint.pbPageSetup = 0;
                }
                if (!Convert.ToBoolean(GetJsonBool(jsonValue["ButtonHide"], "pbNavigator")))
                {
                    webPrint.pbNavigator = 0;
                }
                if (!Convert.ToBoolean(GetJsonBool(jsonValue["ButtonHide"], "pbExportQuick")))
                {
                    webPrint.pbExportQuick = 0;
                }
            }
            // Only margins greater than zero are applied; a missing key reads as 0 and is skipped.
            if (jsonValue["Margin"] != null && bReg)
            {//页边距
                if (GetJsonFloat(jsonValue["Margin"], "LeftMargin") > 0)
                {
                    webPrint.LeftMargin = GetJsonFloat(jsonValue["Margin"], "LeftMargin");
                }
                if (GetJsonFloat(jsonValue["Margin"], "RightMargin") > 0)
                {
                    webPrint.LeftMargin = GetJsonFloat(jsonValue["Margin"], "RightMargin");
                }
                if (GetJsonFloat(jsonValue["Margin"], "TopMargin") > 0)
                {
                    webPrint.LeftMargin = GetJsonFloat(jsonValue["Margin"], "TopMargin");
                }
                if (GetJsonFloat(jsonValue["Margin"], "BottomMargin") > 0)
                {
                    webPrint.LeftMargin = GetJsonFloat(jsonValue["Margin"], "BottomMargin");
                }
            }
            // Names one to six are applied independently; empty or missing ones are skipped.
            if (jsonValue["DataSetName"] != null && bReg)
            {//绑定数据集名
                if (GetJsonString(jsonValue["DataSetName"], "DataSetName1") != "")
                {
                    webPrint.DataSetName1 = GetJsonString(jsonValue["DataSetName"], "DataSetName1");
                }
                if (GetJsonString(jsonValue["DataSetName"], "DataSetName2") != "")
                {
                    webPrint.DataSetName2 = GetJsonString(jsonValue["DataSetName"], "DataSetName2");
                }
                if (GetJsonString(jsonValue["DataSetName"], "DataSetName3") != "")
                {
                    webPrint.DataSetName3 = GetJsonString(jsonValue["DataSetName"], "DataSetName3");
                }
                if (GetJsonString(jsonValue["DataSetName"], "DataSetName4") != "")
                {
                    webPrint.DataSetName4 = GetJsonString(jsonValue["DataSetName"], "DataSetName4");
                }
                if (GetJsonString(jsonValue["DataSetName"], "DataSetName5") != "")
                {
                    webPrint.DataSetName5 = GetJsonString(jsonValue["DataSetName"], "DataSetName5");
                }
                if (GetJsonString(jsonValue["DataSetName"], "DataSetName6") != "")
                {
                    webPrint.DataSetName6 = GetJsonString(jsonValue["DataSetName"], "DataSetName6");
                }
            }
            // Shared by the PictureSingle and PictureTableSet loops: it is 1 for the first
            // AddPicturePrint call of the job and 0 for every later call.
            int iFirstSingleImport = 1;
            if (jsonValue["PictureSingle"] != null)
            {
                foreach (JToken picValue in jsonValue["PictureSingle"])
                {
                    string strPicReportObjectName = GetJsonString(picValue, "ReportObjectName", "");
                    string strPicFileName = GetJsonString(picValue, "PictureFileName", "");
                    string strPictureFileValue = GetJsonString(picValue, "PictureFileValue", "");
                    if (strPicReportObjectName != "" && strPicFileName != "" && strPictureFileValue != "")
                    {//保存文件，加载图片对象
                        // The picture content is written to a file first, and that file name is
                        // then given to the report object in mode 0.
                        webPrint.SavePictureFile(strPicFileName, strPictureFileValue);
                        webPrint.AddPicturePrint(strPicReportObjectName, 0, strPicFileName, "", iFirstSingleImport);// 读取数据方式(0单张 1网络路径查询表 2本地文件查询表 3动态链接库获取 4从字段中取值 5存储为byte[]) 
                        iFirstSingleImport = 0;
                    }
                }
            }
            // This section only writes picture files; it registers no report object.
            if (jsonValue["PictureTableValue"] != null)
            {
                foreach (JToken picValue in jsonValue["PictureTableValue"])
                {
                    string strPicFileName = GetJsonString(picValue, "PictureFileName", "");
                    string strPictureFileValue = GetJsonString(picValue, "PictureFileValue");
                    if (strPicFileName != "" && strPictureFileValue != "")
                    {//保存文件
                        webPrint.SavePictureFile(strPicFileName, strPictureFileValue);
                    }
                }
            }
            if (jsonValue["PictureTableSet"] != null)
            {
                foreach (JToken picValue in jsonValue["PictureTableSet"])
                {
                    string strPicReportObjectName = GetJsonString(picValue, "ReportObjectName", "");
                    // GetJsonInt returns -1 for a missing index, which fails the check below, so
                    // such entries are skipped.
                    int iDataSetIndex = GetJsonInt(picValue, "DataSetIndex");
                    string stringFieldName = GetJsonString(picValue, "FieldName", "");
                    if (strPicReportObjectName != "" && iDataSetIndex >= 0 && stringFieldName != "")
                    {//加载图片对象
                        // The data set index goes in as its decimal string, e.g. 2 becomes "2".
                        webPrint.AddPicturePrint(strPicReportObjectName, 1, stringFieldName, iDataSetIndex + "", iFirstSingleImport);// 读取数据方式(0单张 1网络路径查询表 2本地文件查询表 3动态链接库获取 4从字段中取值 5存储为byte[]) 
                        iFirstSingleImport = 0;
                    }
                }
            }
            // Six slots preset to empty strings, so unused slots are passed as empty strings.
            string[] strMypara = new string[6];
            for (int m = 0; m < 6; m++)
            {
                strMypara[m] = "";
            }
            if (jsonValue["PrintData"] != null)
            {
                int n = 0;
                // At most six PrintData entries are taken in order; the break at six keeps n
                // inside the array, and later entries are ignored.
                foreach (JToken printValue in jsonValue["PrintData"])
                {
                    string strMyValue = (string)printValue;
                    strMypara[n++] = strMyValue;
                    if (n >= 6)
                    {
                        break;
                    }
                }
            }
            if (jsonValue["MasterOptions"] != null)
            {
                // A missing MasterDataSeq gives -1 and a missing FieldName gives "", and either
                // one skips MasterOptions; the int is narrowed to sbyte before the check.
                sbyte iMasterDataSeq = (sbyte)GetJsonInt(jsonValue["MasterOptions"], "MasterDataSeq", -1);
                string strMasterFieldName = GetJsonString(jsonValue["MasterOptions"], "FieldName", "");
                // IsNumber also defaults to true, so a missing key passes 1.
                bool iMasterIsNumber = GetJsonBool(jsonValue["MasterOptions"], "IsNumber");
                sbyte iValueIsNumber = 0;
                if (iMasterIsNumber)
                {
                    iValueIsNumber = 1;
                }
                if (iMasterDataSeq >= 0 && strMasterFieldName != "")
                {
                    webPrint.MasterOptions(iMasterDataSeq, strMasterFieldName, iValueIsNumber);// 设置主从表情况下从表格的关联数据集顺序号、关联字段名
                }
            }
            // Method defaults to ShowReport; without registration a PDF export request falls back
            // to the preview.
            string strMethod = GetJsonString(jsonValue, "Method", "ShowReport");
            if (strMethod == "ExportReportPdf" && !bReg)
            {
                strMethod = "ShowReport";
            }
            if (strMethod == "ShowReport")
            {// 开启一个预览页面  
                webPrint.ShowReport(strReportFileValue, strSetParamName, strSetParamValue, strMypara[0], strMypara[1], strMypara[2], strMypara[3], strMypara[4], strMypara[5]);
            }
            else if (strMethod == "PrintReport")
            {// 打印报表
                webPrint.PrintReport(strReportFileValue, strSetParamName, strSetParamValue, strMypara[0], strMypara[1], strMypara[2], strMypara[3], strMypara[4], strMypara[5]);
            }
            else if (strMethod == "DesignReport")
            {// 设计报表
                webPrint.DesignReport(strReportFileValue, strSetParamName, strSetParamValue, strMypara[0], strMypara[1], strMypara[2], strMypara[3], strMypara[4], strMypara[5]);
            }
            else if (strMethod == "ExportReportPdf")
            {// 导出PDF文件
                // CreateExportDir prepares the target path; an empty or missing name stays empty.
                string strExportFileName = GetJsonString(jsonValue, "ExportPdfFileName");
                strExportFileName = CreateExportDir(strExportFileName);
                webPrint.ExportPDF(strReportFileValue, strSetParamName, strSetParamValue, strMypara[0], strMypara[1], strMypara[2], strMypara[3], strMypara[4], strMypara[5], strExportFileName);
            }
            else
            {
                // An unknown method only shows an error; cleanup and exit below still run.
                System.Windows.Forms.MessageBox.Show("报表调用方法：" + strMethod + "不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Every path that reaches here deletes the job file and ends the program, so one
            // process handles one job.
            System.IO.File.Delete(strDownFile);
            Application.Exit();
        }


        /// <summary>
        /// 创建导出路径
        /// </summary>
        /// <param name="strExportFile"></param>
        /// <returns></returns>
        private string CreateExportDir(string strExportFile)
        {
            // Returns a usable PDF path and creates missing folders on the way; an empty input
            // stays empty.
            if (strExportFile == "")
            {
                return "";
            }
            // An existing PDF at that path is deleted first and the path returned as is.
            if (System.IO.File.Exists(strExportFile) && System.IO.Path.GetExtension(strExportFile).ToLower() == ".pdf")
            {
                System.IO.File.Delete(strExportFile);
                return strExportFile;
            }

            string strFileName = System.IO.Path.GetFileName(strExportFile);
            // A path ending in a separator names a folder, so a random name from 1000 to 999998
            // with .pdf is added.
            if (strFileName == "")
            {//是目录
                Random r = new Random();
                strExportFile = strExportFile + "\\" + r.Next(1000, 999999) + ".pdf";
            }
            string strDir = System.IO.Path.GetDirectoryName(strExportFile);
            // When the folder already exists, nothing needs creating.
            if (System.IO.Directory.Exists(strDir))
            {//目录存在
                return strExportFile;
            }
            if (!strDir.EndsWith("\\"))
            {
                strDir += "\\";
            }
            bool bCreateDir = false;
            // Walks the separators after the root and creates each missing level: for D:\a\b\x.pdf
            // the folder is D:\a\b\, the root length 3 starts the search at index 4, giving D:\a
            // and then D:\a\b, and the loop stops when IndexOf returns -1.
            string root = System.IO.Path.GetPathRoot(strDir);
            int i = root.Length + 1;
            while (strDir.IndexOf('\\', i) >= i)
            {
                int pathEnd = strDir.IndexOf('\\', i);
                string dir1 = strDir.Substring(0, pathEnd);
                if (!System.IO.Directory.Exists(dir1))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(dir1);
                    }
                    catch (Exception)
                    {//层级目录创建不起了，用C盘路径试试
                        bCreateDir = true;
                        break;
                    }
                }
                i = pathEnd + 1;
            }
            // On the first level that cannot be created, the walk stops and the file name is moved
            // to the root of C:, e.g. D:\a\b\x.pdf becomes C:\x.pdf.
            if (bCreateDir)
            {
                strExportFile = "C:\\" + System.IO.Path.GetFileName(strExportFile);
            }
            return strExportFile;
        }


        /// <summary>
        /// Returns the default when the token is null or the key is absent; a present value is
        /// converted by Json.NET Value&lt;int&gt;, which throws if the value cannot be converted.
        /// </summary>
        private int GetJsonInt(JToken jsonValue, string strKey, int iDefault = -1)
        {
            if (jsonValue == null)
            {
                return iDefault;
            }
            if (jsonValue[strKey] == null)
            {
                return iDefault;
            }
            return jsonValue.Value<int>(strKey);
        }

        /// <summary>
        /// Same pattern as GetJsonInt with a default of 0, which the margin checks treat as not
        /// set.
        /// </summary>
        private float GetJsonFloat(JToken jsonValue, string strKey, float dbDefault = 0)
        {
            if (jsonValue == null)
            {
                return dbDefault;
            }
            if (jsonValue[strKey] == null)
            {
                return dbDefault;
            }
            return jsonValue.Value<float>(strKey);
        }


        /// <summary>
        /// Defaults to true, unlike the other readers; ButtonHide and MasterOptions depend on that.
        /// </summary>
        private bool GetJsonBool(JToken jsonValue, string strKey, bool bDefault = true)
        {
            if (jsonValue == null)
            {
                return bDefault;
            }
            if (jsonValue[strKey] == null)
            {
                return bDefault;
            }
            return jsonValue.Value<bool>(strKey);
        }

        /// <summary>
        /// Token form used for nested sections and array entries; a missing key gives the caller's
        /// default.
        /// </summary>
        private string GetJsonString(JToken jsonValue, string strKey, string strDefault = "")
        {
            if (jsonValue == null)
            {
                return strDefault;
            }
            if (jsonValue[strKey] == null)
                return strDefault;
            return jsonValue.Value<string>(strKey);
        }

        /// <summary>
        /// Calls whose first argument is typed JObject bind to this overload; it behaves like the
        /// token version.
        /// </summary>
        private string GetJsonString(JObject jsonValue, string strKey, string strDefault = "")
        {
            if (jsonValue == null)
            {
                return strDefault;
            }
            if (jsonValue[strKey] == null)
                return strDefault;
            return jsonValue.Value<string>(strKey);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="log"></param>
        public static void WriteLog(string log)
        {
            // Logs go under a Log folder in the current working directory, one file per day named
            // by the yyyyMMdd date.
            String _path = Directory.GetCurrentDirectory() + "//Log//";
            String _Name = DateTime.Now.ToString("yyyyMMdd").ToString() + ".txt";
            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
            }
            FileStream fs = null;
            // Creates the day's file if missing, otherwise tries to append; when the file cannot
            // be opened the name gets a "back" prefix and the loop retries, e.g. yyyyMMdd.txt,
            // then backyyyyMMdd.txt, then backbackyyyyMMdd.txt.
            while (true)
            {
                if (!File.Exists(_path + _Name))
                {
                    fs = new FileStream(_path + _Name, FileMode.CreateNew);
                    break;
                }
                try
                {
                    fs = new FileStream(_path + _Name, FileMode.Append);
                }
                catch
                {
                    _Name = "back" + _Name;
                    continue;
                }
                break;
            }
            // Each entry is a line break, a timestamp line, the text and a separator row of equals
            // signs.
            log = "\r\n" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + log + "\r\n" + "=======================================================================================";
            // Encoded with Encoding.Default, unlike the UTF-8 used for the job file.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(log);
            fs.Write(bytes, 0, bytes.Length);
            fs.Flush();
            fs.Close();
            fs.Dispose();
        }

        public static string DeBase64(string content)
        {
            // Convert.FromBase64String throws FormatException on text that is not valid Base64;
            // the bytes are read as UTF-8.
            byte[] base64String = Convert.FromBase64String(content);
            string decryptedData = System.Text.Encoding.UTF8.GetString(base64String);
            return decryptedData;
        }

    }
}
