/*
 * Wraps a COM report object for .NET code: the runtime creates the object from the class GUID, and
 * each extern method or event accessor is forwarded to it rather than running managed code. Calls
 * are matched by dispatch ID, and every string argument is marshalled as a BSTR. PrintReport,
 * ShowReport, DesignReport and ExportPDF take the same leading nine strings: a file value, a
 * parameter-name string, a parameter-value string and six print values, with ExportPDF adding an
 * export file name. Events raised by the object reach managed handlers through the
 * IWebPrintUnitEvents source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace WebPrint
{
    /// <summary>
    /// ComImport means no managed body exists; the GUID identifies the COM class the runtime
    /// instantiates. ClassInterface 0 is ClassInterfaceType.None, so no class interface is
    /// generated and callers reach members through the implemented interfaces.
    /// </summary>
    [ComImport, Guid("D72362C3-9B3B-4CCF-B9EB-C30FB3FFFC6F"), TypeLibType((short)34)]
    [ClassInterface((short)0)]
    [ComSourceInterfaces("WebPrint.IWebPrintUnitEvents\0\0")]
    public class WebPrintUnitClass : IWebPrintUnit, WebPrintUnit, IWebPrintUnitEvents_Event
    {
        /// <summary>
        /// Dispatch ID -512 is the standard stock Font property, so get_Font, let_Font and set_Font
        /// are three accessors of a single property and must keep the same ID.
        /// </summary>
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        public virtual extern stdole.IFontDisp get_Font();

        /// <summary>
        /// The let form passes the font by value, the way property assignment works for non-object
        /// values.
        /// </summary>
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);

        /// <summary>
        /// The set form takes the font by ref, matching reference assignment of an object property.
        /// Keep both let_Font and set_Font, because the COM side can call either one.
        /// </summary>
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);

        /// <summary>
        /// ParaNameStr and ParaValueStr travel as two separate strings, so whatever pairing of
        /// names to values the object expects must keep both strings in step.
        /// </summary>
        [DispId(218)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrintReport(
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string FileValue,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string ParaNameStr,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string ParaValueStr,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue1,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue2,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue3,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue4,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue5,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue6);

        /// <summary>
        /// Takes the same argument layout as PrintReport under its own dispatch ID, so a call can
        /// move between printing and showing without changing its arguments.
        /// </summary>
        [DispId(219)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowReport(
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string FileValue,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string ParaNameStr,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string ParaValueStr,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue1,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue2,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue3,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue4,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue5,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue6);

        /// <summary>
        /// The result is not returned to the caller. Any outcome of this check happens inside the
        /// COM object.
        /// </summary>
        [DispId(217)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CheckReg(
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string CompName,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string RegCode);

        /// <summary>
        /// No parameter has a default value, so callers must pass all three arguments. The two
        /// flags are signed bytes, not bools, so the caller chooses the numeric value that is sent.
        /// </summary>
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MasterOptions(
            [In] sbyte IsMastPrint,
            [In, MarshalAs(UnmanagedType.BStr)] string MastFieldName,
            [In] sbyte IsMastFieldTypeNumber);

        /// <summary>
        /// Both arguments are plain strings. How PictureValue is encoded is decided by the COM
        /// object.
        /// </summary>
        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SavePictureFile(
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string FileName,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PictureValue);

        /// <summary>
        /// IsFieldName and IsClearOld are ints with a declared default of 0. Leaving them out
        /// therefore sends 0, not a boolean false.
        /// </summary>
        [DispId(223)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddPicturePrint(
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string ObjName,
            [In, DefaultParameterValue(0)] int IsFieldName,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string FileName,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string QRpNo,
            [In, DefaultParameterValue(0)] int IsClearOld);

        /// <summary>
        /// Shares the nine-string layout of PrintReport and ShowReport.
        /// </summary>
        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DesignReport(
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string FileValue,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string ParaNameStr,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string ParaValueStr,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue1,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue2,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue3,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue4,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue5,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue6);

        /// <summary>
        /// Like CheckReg, it takes a name and a registration code and returns nothing.
        /// </summary>
        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CheckDomainName(
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string DomainName,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string RegCode);

        /// <summary>
        /// The only method here with a result: a 16-bit value is returned from the COM object
        /// unchanged.
        /// </summary>
        [DispId(258)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short WriteComData(
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintStr);

        /// <summary>
        /// ExportFileName comes last, so a caller can reuse a PrintReport argument list and append
        /// the target name.
        /// </summary>
        [DispId(259)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExportPDF(
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string FileValue,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string ParaNameStr,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string ParaValueStr,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue1,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue2,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue3,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue4,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue5,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string PrintValue6,
            [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string ExportFileName);

        /// <summary>
        /// The events of IWebPrintUnitEvents_Event; the runtime hands their handlers to
        /// IWebPrintUnitEvents_EventProvider.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event IWebPrintUnitEvents_OnActivateEventHandler OnActivate;

        /// <summary>
        /// Like OnActivate, this event's add and remove accessors are implemented by the runtime.
        /// Subscribing connects a handler to the COM object's event source instead of storing a
        /// managed delegate field.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event IWebPrintUnitEvents_OnClickEventHandler OnClick;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event IWebPrintUnitEvents_OnCreateEventHandler OnCreate;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event IWebPrintUnitEvents_OnDblClickEventHandler OnDblClick;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event IWebPrintUnitEvents_OnDestroyEventHandler OnDestroy;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event IWebPrintUnitEvents_OnDeactivateEventHandler OnDeactivate;

        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event IWebPrintUnitEvents_OnKeyPressEventHandler OnKeyPress;

        /// <summary>
        /// Keep every event in step with IWebPrintUnitEvents_Event, which this class implements.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event IWebPrintUnitEvents_OnPaintEventHandler OnPaint;
    }
}
