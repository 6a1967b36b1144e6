/*
 * Declares a managed binding to a COM interface identified by a fixed GUID. .NET code calls the
 * component's members by name through it: methods named for printing, showing, designing and
 * exporting reports, plus string, sbyte and float properties. The interface holds no logic or
 * state of its own, so each value set through a property lives in the COM object. Every string is
 * passed as a COM BSTR. Most method arguments are optional, so callers may supply only the leading
 * ones. Declaration order, the dispatch IDs and the marshaling attributes together define the
 * contract with the component, so each must keep matching it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace WebPrint
{
    /// <summary>
    /// ComImport makes the runtime treat this as an interface implemented in COM, not in managed
    /// code. Casting a COM object to it issues QueryInterface for the Guid below, and the cast
    /// throws InvalidCastException if the object does not answer for that IID. TypeIdentifier marks
    /// it for type equivalence, so another assembly's interface with the same identity is treated
    /// as the same type. No InterfaceType attribute is given, so the default dual layout applies.
    /// Calls then go through vtable slots assigned in declaration order, and reordering, inserting
    /// or removing members shifts every later slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("602FFB24-207D-4124-B02E-BEE245FE02B5")]
    public interface IWebPrintUnit
    {

        /// <summary>
        /// Takes nine BStr strings, all input-only and optional with a default of "". A C# call
        /// such as PrintReport("r") compiles with "" for the remaining eight, not null, so the
        /// component always receives all nine positions. ParaNameStr and ParaValueStr are separate
        /// strings, and any pairing between them is up to the component. DispId 218 is the
        /// identifier late-bound IDispatch callers use, and early-bound calls go through this
        /// member's vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(218)]
        void PrintReport(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileValue,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParaNameStr,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParaValueStr,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue1,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue2,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue3,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue4,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue5,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue6);

        /// <summary>
        /// Same nine-string, all-optional signature as PrintReport, but under dispatch ID 219.
        /// Because the parameter lists match, a caller can switch between the two by changing only
        /// the method name. Argument positions must stay aligned with the component's order:
        /// FileValue first, then ParaNameStr, ParaValueStr and PrintValue1 through PrintValue6.
        /// </summary>
        [System.Runtime.InteropServices.DispId(219)]
        void ShowReport(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileValue,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParaNameStr,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParaValueStr,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue1,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue2,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue3,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue4,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue5,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue6);

        /// <summary>
        /// Two optional input strings, CompName then RegCode, each defaulting to "" when omitted.
        /// It returns nothing, so any outcome has to come from the component through other means,
        /// such as a COM exception raised as a COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispId(217)]
        void CheckReg(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CompName,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string RegCode);

        /// <summary>
        /// Unlike the other methods, none of these three parameters is optional, so every call must
        /// pass all of them. Both sbyte arguments are marshaled as single signed bytes, range -128
        /// to 127. In an unchecked context an int such as 200 cast to sbyte becomes -56, so pass
        /// small values explicitly. The middle string goes over as a BStr.
        /// </summary>
        [System.Runtime.InteropServices.DispId(221)]
        void MasterOptions(
            [System.Runtime.InteropServices.In()] sbyte IsMastPrint,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MastFieldName,
            [System.Runtime.InteropServices.In()] sbyte IsMastFieldTypeNumber);

        /// <summary>
        /// Two optional strings, FileName then PictureValue, each defaulting to "". A call with
        /// only a file name therefore sends an empty PictureValue.
        /// </summary>
        [System.Runtime.InteropServices.DispId(222)]
        void SavePictureFile(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PictureValue);

        /// <summary>
        /// Mixes three optional strings with two optional ints that default to 0.
        /// AddPicturePrint("img") sends ObjName "img", IsFieldName 0, FileName "", QRpNo "" and
        /// IsClearOld 0. The ints have no MarshalAs, so they go over as 32-bit integers. Named
        /// arguments such as IsClearOld: 1 can set a later parameter without filling the strings
        /// before it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(223)]
        void AddPicturePrint(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ObjName,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(0)] int IsFieldName,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string QRpNo,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(0)] int IsClearOld);

        /// <summary>
        /// Another member with the same nine optional BStr parameters as PrintReport and
        /// ShowReport, under dispatch ID 224. An omitted trailing argument reaches the component as
        /// "".
        /// </summary>
        [System.Runtime.InteropServices.DispId(224)]
        void DesignReport(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileValue,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParaNameStr,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParaValueStr,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue1,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue2,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue3,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue4,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue5,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue6);

        /// <summary>
        /// The getter and setter share dispatch ID 225, because IDispatch tells property get from
        /// property put by invoke flags, not by ID. Each accessor still takes its own vtable slot,
        /// in the order written. Both directions marshal as BStr, and the value is stored by the
        /// component, not by this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(225)]
        string ReportFileName { [System.Runtime.InteropServices.DispId(225)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(225)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// A string property read and written as a BStr under dispatch ID 227. Its value is held in
        /// the COM object between calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(227)]
        string PostURL { [System.Runtime.InteropServices.DispId(227)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(227)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// This and the following pb properties are each an sbyte, read and written as one signed
        /// byte. Only values from -128 to 127 fit. An assignment from an int literal in range
        /// compiles directly, while an int variable needs an explicit (sbyte) cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(228)]
        sbyte pbPrint { [System.Runtime.InteropServices.DispId(228)]                get; [System.Runtime.InteropServices.DispId(228)] [param: System.Runtime.InteropServices.In()]set; }

        /// <summary>
        /// An sbyte property under dispatch ID 229, with get and put sharing that ID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(229)]
        sbyte pbLoad { [System.Runtime.InteropServices.DispId(229)]                get; [System.Runtime.InteropServices.DispId(229)] [param: System.Runtime.InteropServices.In()]set; }

        /// <summary>
        /// An sbyte property under dispatch ID 230, stored by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(230)]
        sbyte pbSave { [System.Runtime.InteropServices.DispId(230)]                get; [System.Runtime.InteropServices.DispId(230)] [param: System.Runtime.InteropServices.In()]set; }

        /// <summary>
        /// An sbyte property under dispatch ID 231. The getter and setter occupy consecutive vtable
        /// slots.
        /// </summary>
        [System.Runtime.InteropServices.DispId(231)]
        sbyte pbExport { [System.Runtime.InteropServices.DispId(231)]                get; [System.Runtime.InteropServices.DispId(231)] [param: System.Runtime.InteropServices.In()]set; }

        /// <summary>
        /// An sbyte property under dispatch ID 232, set and read the same way as pbPrint.
        /// </summary>
        [System.Runtime.InteropServices.DispId(232)]
        sbyte pbZoom { [System.Runtime.InteropServices.DispId(232)]                get; [System.Runtime.InteropServices.DispId(232)] [param: System.Runtime.InteropServices.In()]set; }

        /// <summary>
        /// An sbyte property under dispatch ID 233, limited to the signed byte range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(233)]
        sbyte pbFind { [System.Runtime.InteropServices.DispId(233)]                get; [System.Runtime.InteropServices.DispId(233)] [param: System.Runtime.InteropServices.In()]set; }

        /// <summary>
        /// An sbyte property under dispatch ID 234, with shared get and put dispatch ID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(234)]
        sbyte pbOutline { [System.Runtime.InteropServices.DispId(234)]                get; [System.Runtime.InteropServices.DispId(234)] [param: System.Runtime.InteropServices.In()]set; }

        /// <summary>
        /// An sbyte property under dispatch ID 235.
        /// </summary>
        [System.Runtime.InteropServices.DispId(235)]
        sbyte pbPageSetup { [System.Runtime.InteropServices.DispId(235)]                get; [System.Runtime.InteropServices.DispId(235)] [param: System.Runtime.InteropServices.In()]set; }

        /// <summary>
        /// An sbyte property under dispatch ID 236.
        /// </summary>
        [System.Runtime.InteropServices.DispId(236)]
        sbyte pbNavigator { [System.Runtime.InteropServices.DispId(236)]                get; [System.Runtime.InteropServices.DispId(236)] [param: System.Runtime.InteropServices.In()]set; }

        /// <summary>
        /// The last sbyte property, dispatch ID 237. Its slots sit just before Printer's, so they
        /// must keep that position.
        /// </summary>
        [System.Runtime.InteropServices.DispId(237)]
        sbyte pbExportQuick { [System.Runtime.InteropServices.DispId(237)]                get; [System.Runtime.InteropServices.DispId(237)] [param: System.Runtime.InteropServices.In()]set; }

        /// <summary>
        /// A BStr string property under dispatch ID 238, with the getter and setter sharing the ID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(238)]
        string Printer { [System.Runtime.InteropServices.DispId(238)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(238)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// A BStr string property under dispatch ID 239. Like the other properties, it holds
        /// whatever the component stores between calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(239)]
        string PrintURL { [System.Runtime.InteropServices.DispId(239)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(239)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }


        /// <summary>
        /// The only float property, marshaled as a 4-byte single-precision value. A double must be
        /// cast, and it loses precision past about seven significant digits: 12.345678901 is read
        /// back as roughly 12.34568.
        /// </summary>
        [System.Runtime.InteropServices.DispId(242)]
        float LeftMargin { [System.Runtime.InteropServices.DispId(242)]                get; [System.Runtime.InteropServices.DispId(242)] [param: System.Runtime.InteropServices.In()]set; }


        /// <summary>
        /// A BStr string property under dispatch ID 245.
        /// </summary>
        [System.Runtime.InteropServices.DispId(245)]
        string PageSetURL { [System.Runtime.InteropServices.DispId(245)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(245)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// DataSetName1 through DataSetName6 are six separate BStr properties with consecutive
        /// dispatch IDs from 246 to 251. Each keeps its own value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(246)]
        string DataSetName1 { [System.Runtime.InteropServices.DispId(246)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(246)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// The second of the numbered string properties, dispatch ID 247.
        /// </summary>
        [System.Runtime.InteropServices.DispId(247)]
        string DataSetName2 { [System.Runtime.InteropServices.DispId(247)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(247)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// The third numbered string property, dispatch ID 248.
        /// </summary>
        [System.Runtime.InteropServices.DispId(248)]
        string DataSetName3 { [System.Runtime.InteropServices.DispId(248)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(248)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// The fourth numbered string property, dispatch ID 249.
        /// </summary>
        [System.Runtime.InteropServices.DispId(249)]
        string DataSetName4 { [System.Runtime.InteropServices.DispId(249)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(249)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// The fifth numbered string property, dispatch ID 250.
        /// </summary>
        [System.Runtime.InteropServices.DispId(250)]
        string DataSetName5 { [System.Runtime.InteropServices.DispId(250)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(250)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// The sixth numbered string property, dispatch ID 251.
        /// </summary>
        [System.Runtime.InteropServices.DispId(251)]
        string DataSetName6 { [System.Runtime.InteropServices.DispId(251)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]               get; [System.Runtime.InteropServices.DispId(251)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }


        /// <summary>
        /// Takes ten optional BStr strings: the same nine as PrintReport in the same order,
        /// followed by ExportFileName. To pass ExportFileName positionally, a caller must supply
        /// all nine before it. A named argument such as ExportFileName: "out.pdf" leaves the rest
        /// as "". This is the last member, so it occupies the final vtable slot of the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(259)]
        void ExportPDF(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileValue,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParaNameStr,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParaValueStr,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue1,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue2,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue3,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue4,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue5,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PrintValue6,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ExportFileName);
    }
}
