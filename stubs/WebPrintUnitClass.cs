// 替身（stand-in）：WebPrint 报表控件是 Windows 原生的 ActiveX 报表引擎，这里既拿不到也建不了 COM 类。
// 非 Windows 上 PrintControl 编入此类代替控件：它不预览、不打印、不设计、不导出 PDF，
// 只记下设给它的属性，并为每次调用或设值向标准输出写一行，带上收到的值；报表模板 FileValue 只写长度。
// CheckReg 是控件的注册（许可）检查：替身总是拒绝。
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WebPrint
{
    public class WebPrintUnitClass : WebPrintUnit
    {
        Dictionary<string, object> m_Values = new Dictionary<string, object>();

        static void Say(string strLine)
        {
            Console.WriteLine("WebPrint stand-in: " + strLine);
        }

        T Get<T>([CallerMemberName] string strName = "")
        {
            object value;
            return m_Values.TryGetValue(strName, out value) ? (T)value : default(T);
        }

        void Set(object value, [CallerMemberName] string strName = "")
        {
            m_Values[strName] = value;
            Say(strName + " = " + value);
        }

        static void Report(string strMethod, string FileValue, string ParaNameStr, string ParaValueStr, string PrintValue1, string PrintValue2, string PrintValue3, string PrintValue4, string PrintValue5, string PrintValue6, string strMore = "")
        {
            Say(strMethod + " FileValue=(" + FileValue.Length + " chars) ParaNameStr=" + ParaNameStr + " ParaValueStr=" + ParaValueStr
                + " PrintData=" + string.Join("|", PrintValue1, PrintValue2, PrintValue3, PrintValue4, PrintValue5, PrintValue6) + strMore);
        }

        public void PrintReport(string FileValue, string ParaNameStr, string ParaValueStr, string PrintValue1, string PrintValue2, string PrintValue3, string PrintValue4, string PrintValue5, string PrintValue6)
        {
            Report("PrintReport", FileValue, ParaNameStr, ParaValueStr, PrintValue1, PrintValue2, PrintValue3, PrintValue4, PrintValue5, PrintValue6);
        }

        public void ShowReport(string FileValue, string ParaNameStr, string ParaValueStr, string PrintValue1, string PrintValue2, string PrintValue3, string PrintValue4, string PrintValue5, string PrintValue6)
        {
            Report("ShowReport", FileValue, ParaNameStr, ParaValueStr, PrintValue1, PrintValue2, PrintValue3, PrintValue4, PrintValue5, PrintValue6);
        }

        public void DesignReport(string FileValue, string ParaNameStr, string ParaValueStr, string PrintValue1, string PrintValue2, string PrintValue3, string PrintValue4, string PrintValue5, string PrintValue6)
        {
            Report("DesignReport", FileValue, ParaNameStr, ParaValueStr, PrintValue1, PrintValue2, PrintValue3, PrintValue4, PrintValue5, PrintValue6);
        }

        public void ExportPDF(string FileValue, string ParaNameStr, string ParaValueStr, string PrintValue1, string PrintValue2, string PrintValue3, string PrintValue4, string PrintValue5, string PrintValue6, string ExportFileName)
        {
            Report("ExportPDF", FileValue, ParaNameStr, ParaValueStr, PrintValue1, PrintValue2, PrintValue3, PrintValue4, PrintValue5, PrintValue6, " ExportFileName=" + ExportFileName);
        }

        public void CheckReg(string CompName, string RegCode)
        {
            Say("CheckReg CompName=" + CompName + " RegCode=" + RegCode + ": refused, the stand-in has no licence to grant");
        }

        public void MasterOptions(sbyte IsMastPrint, string MastFieldName, sbyte IsMastFieldTypeNumber)
        {
            Say("MasterOptions IsMastPrint=" + IsMastPrint + " MastFieldName=" + MastFieldName + " IsMastFieldTypeNumber=" + IsMastFieldTypeNumber);
        }

        public void SavePictureFile(string FileName, string PictureValue)
        {
            Say("SavePictureFile FileName=" + FileName + " PictureValue=" + PictureValue);
        }

        public void AddPicturePrint(string ObjName, int IsFieldName, string FileName, string QRpNo, int IsClearOld)
        {
            Say("AddPicturePrint ObjName=" + ObjName + " IsFieldName=" + IsFieldName + " FileName=" + FileName + " QRpNo=" + QRpNo + " IsClearOld=" + IsClearOld);
        }

        public string ReportFileName { get { return Get<string>(); } set { Set(value); } }
        public string PostURL { get { return Get<string>(); } set { Set(value); } }
        public sbyte pbPrint { get { return Get<sbyte>(); } set { Set(value); } }
        public sbyte pbLoad { get { return Get<sbyte>(); } set { Set(value); } }
        public sbyte pbSave { get { return Get<sbyte>(); } set { Set(value); } }
        public sbyte pbExport { get { return Get<sbyte>(); } set { Set(value); } }
        public sbyte pbZoom { get { return Get<sbyte>(); } set { Set(value); } }
        public sbyte pbFind { get { return Get<sbyte>(); } set { Set(value); } }
        public sbyte pbOutline { get { return Get<sbyte>(); } set { Set(value); } }
        public sbyte pbPageSetup { get { return Get<sbyte>(); } set { Set(value); } }
        public sbyte pbNavigator { get { return Get<sbyte>(); } set { Set(value); } }
        public sbyte pbExportQuick { get { return Get<sbyte>(); } set { Set(value); } }
        public string Printer { get { return Get<string>(); } set { Set(value); } }
        public string PrintURL { get { return Get<string>(); } set { Set(value); } }
        public float LeftMargin { get { return Get<float>(); } set { Set(value); } }
        public string PageSetURL { get { return Get<string>(); } set { Set(value); } }
        public string DataSetName1 { get { return Get<string>(); } set { Set(value); } }
        public string DataSetName2 { get { return Get<string>(); } set { Set(value); } }
        public string DataSetName3 { get { return Get<string>(); } set { Set(value); } }
        public string DataSetName4 { get { return Get<string>(); } set { Set(value); } }
        public string DataSetName5 { get { return Get<string>(); } set { Set(value); } }
        public string DataSetName6 { get { return Get<string>(); } set { Set(value); } }
    }
}
