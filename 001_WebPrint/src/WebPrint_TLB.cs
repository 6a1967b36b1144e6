/*
 * Declares the managed COM interop view of an ActiveX reporting control, so .NET code can create
 * it, call its report methods and receive its window events. IWebPrintUnit carries the outgoing
 * calls. WebPrintUnit joins it with a coclass, so new WebPrintUnit() creates the COM object, and
 * with IWebPrintUnitEvents_Event, so handlers of the delegate types at the end can be attached as
 * ordinary .NET events. Incoming events arrive through the dispatch-only sink interfaces and are
 * matched by DISPID. Every GUID, DISPID and enum value must equal the control's type library, or
 * calls and events fail to bind.
 */
namespace WebPrint
{
  using System;
  using System.Runtime.InteropServices;
  
  
  /// <summary>Dispatch interface for ActiveFormX Control</summary>
  [ComImport()]
  [Guid("0075388f-a002-4645-b6e4-21427d95f62e")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IActiveFormXEvents
  {
    
    /// <summary>
    /// Because this interface is dispatch-only, the control fires events by DISPID, so 201 to 208
    /// must stay exactly as numbered. PreserveSig keeps each signature as declared rather than
    /// mapping it to an HRESULT-returning call.
    /// </summary>
    [PreserveSig]
    [DispId(201)]
    void OnActivate();
    
    [PreserveSig]
    [DispId(202)]
    void OnClick();
    
    [PreserveSig]
    [DispId(203)]
    void OnCreate();
    
    [PreserveSig]
    [DispId(204)]
    void OnDblClick();
    
    [PreserveSig]
    [DispId(205)]
    void OnDestroy();
    
    [PreserveSig]
    [DispId(206)]
    void OnDeactivate();
    
    [PreserveSig]
    [DispId(207)]
    void OnKeyPress([In, Out] ref short Key);
    
    [PreserveSig]
    [DispId(208)]
    void OnPaint();
  }
  
  /// <summary>Dispatch interface for WebPrintUnit Control</summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("602ffb24-207d-4124-b02e-bee245fe02b5")]
  [ComImport()]
  public interface IWebPrintUnit
  {
    
    /// <summary>
    /// No InterfaceType attribute is given, so the default dual layout applies and calls bind
    /// through the vtable in declaration order. Reordering or inserting members in this interface
    /// would invoke the wrong control method. The ID -512 is the standard stock Font property.
    /// </summary>
    [DispId(-512)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [return: ComAliasName("stdole.IFontDisp")]
    stdole.IFontDisp get_Font();
    
    /// <summary>
    /// let_Font and set_Font share the Font ID. Let passes the font by value and set passes it by
    /// reference, matching property put and put-by-reference.
    /// </summary>
    [DispId(-512)]
    void let_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
    
    [DispId(-512)]
    void set_Font([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
    
    /// <summary>
    /// All nine strings are marshalled as BSTRs, and each recorded default is an empty string.
    /// PrintReport, ShowReport, DesignReport and ExportPDF take the same nine leading parameters in
    /// the same order.
    /// </summary>
    [DispId(218)]
    void PrintReport([DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string FileValue, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string ParaNameStr, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string ParaValueStr, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue1, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue2, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue3, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue4, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue5, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue6);
    
    [DispId(219)]
    void ShowReport([DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string FileValue, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string ParaNameStr, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string ParaValueStr, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue1, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue2, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue3, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue4, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue5, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue6);
    
    [DispId(217)]
    void CheckReg([DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string CompName, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string RegCode);
    
    /// <summary>
    /// Unlike its neighbours, MasterOptions records no defaults, so all three arguments must be
    /// supplied. The two flags are one-byte signed values.
    /// </summary>
    [DispId(221)]
    void MasterOptions([In()] sbyte IsMastPrint, [In()] [MarshalAs(UnmanagedType.BStr)] string MastFieldName, [In()] sbyte IsMastFieldTypeNumber);
    
    [DispId(222)]
    void SavePictureFile([DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PictureValue);
    
    /// <summary>
    /// The two integer parameters record 0 as their default, and the string parameters record empty
    /// strings.
    /// </summary>
    [DispId(223)]
    void AddPicturePrint([DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string ObjName, [DefaultParameterValue(0)] [In()] int IsFieldName, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string QRpNo, [DefaultParameterValue(0)] [In()] int IsClearOld);
    
    [DispId(224)]
    void DesignReport([DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string FileValue, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string ParaNameStr, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string ParaValueStr, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue1, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue2, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue3, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue4, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue5, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue6);
    
    [DispId(226)]
    void CheckDomainName([DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string DomainName, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string RegCode);
    
    /// <summary>
    /// WriteComData is the only method in this interface that returns a result, a 16-bit value
    /// passed back from the control.
    /// </summary>
    [DispId(258)]
    short WriteComData([DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintStr);
    
    /// <summary>
    /// ExportPDF takes a tenth string, ExportFileName, after the nine it shares with PrintReport.
    /// </summary>
    [DispId(259)]
    void ExportPDF([DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string FileValue, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string ParaNameStr, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string ParaValueStr, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue1, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue2, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue3, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue4, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue5, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string PrintValue6, [DefaultParameterValue("")] [In()] [MarshalAs(UnmanagedType.BStr)] string ExportFileName);
  }
  
  /// <summary>Dispatch interface for WebPrintUnit Control</summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [Guid("cdb22dce-8469-410b-9aaa-486522bad50e")]
  [ComImport()]
  public interface IWebPrintUnitEvents
  {
    
    /// <summary>
    /// Uses the same DISPIDs as IActiveFormXEvents but a different GUID. A connection point selects
    /// its sink by GUID, so the two interfaces are not interchangeable.
    /// </summary>
    [PreserveSig]
    [DispId(201)]
    void OnActivate();
    
    [PreserveSig]
    [DispId(202)]
    void OnClick();
    
    [PreserveSig]
    [DispId(203)]
    void OnCreate();
    
    [PreserveSig]
    [DispId(204)]
    void OnDblClick();
    
    [PreserveSig]
    [DispId(205)]
    void OnDestroy();
    
    [PreserveSig]
    [DispId(206)]
    void OnDeactivate();
    
    [PreserveSig]
    [DispId(207)]
    void OnKeyPress([In, Out] ref short Key);
    
    [PreserveSig]
    [DispId(208)]
    void OnPaint();
  }
  
  /// <summary>WebPrintUnit Control</summary>
  [ComImport()]
  [Guid("602FFB24-207D-4124-B02E-BEE245FE02B5")]
  [CoClass(typeof(WebPrintUnitClass))]
  public interface WebPrintUnit : IWebPrintUnit, IWebPrintUnitEvents_Event
  {
  }
  
  /// <summary>
  /// The events of IWebPrintUnitEvents as .NET events; a handler added on the COM object is
  /// handed to IWebPrintUnitEvents_EventProvider, which advises a sink for it.
  /// </summary>
  [ComEventInterface(typeof(IWebPrintUnitEvents), typeof(IWebPrintUnitEvents_EventProvider))]
  [ComVisible(false)]
  public interface IWebPrintUnitEvents_Event
  {
    
    /// <summary>
    /// Each event mirrors the same-named method of IWebPrintUnitEvents and uses the delegate type
    /// declared for it at the end of the namespace.
    /// </summary>
    event IWebPrintUnitEvents_OnActivateEventHandler OnActivate;
    
    event IWebPrintUnitEvents_OnClickEventHandler OnClick;
    
    event IWebPrintUnitEvents_OnCreateEventHandler OnCreate;
    
    event IWebPrintUnitEvents_OnDblClickEventHandler OnDblClick;
    
    event IWebPrintUnitEvents_OnDestroyEventHandler OnDestroy;
    
    event IWebPrintUnitEvents_OnDeactivateEventHandler OnDeactivate;
    
    event IWebPrintUnitEvents_OnKeyPressEventHandler OnKeyPress;
    
    event IWebPrintUnitEvents_OnPaintEventHandler OnPaint;
  }
  
  /// <summary>Enumerations</summary>
  [Guid("5e20958b-95bc-440c-889b-a0f6e12e41b5")]
  public enum TxActiveFormBorderStyle
  {
    
    /// <summary>
    /// Members take implicit values from 0 upward, running from afbNone = 0 to afbRaised = 3. These
    /// must equal the type library's numbers, so adding or reordering members would shift the
    /// values exchanged with the control.
    /// </summary>
    afbNone,
    
    afbSingle,
    
    afbSunken,
    
    afbRaised,
  }
  
  /// <summary>
  /// Values come from position: mbLeft = 0, mbRight = 1, mbMiddle = 2.
  /// </summary>
  [Guid("610c2175-d0d2-4f53-b66f-82512cf4167b")]
  public enum TxMouseButton
  {
    
    mbLeft,
    
    mbRight,
    
    mbMiddle,
  }
  
  /// <summary>
  /// Values come from position: poNone = 0, poProportional = 1, poPrintToFit = 2.
  /// </summary>
  [Guid("ce030ec1-692b-4309-a7ac-a95a36630c39")]
  public enum TxPrintScale
  {
    
    poNone,
    
    poProportional,
    
    poPrintToFit,
  }

    /// <summary>
    /// These delegates are hidden from COM and serve only as the .NET handler types for
    /// IWebPrintUnitEvents_Event. Each signature matches its sink method.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWebPrintUnitEvents_OnActivateEventHandler();

    [ComVisible(false)]
    public delegate void IWebPrintUnitEvents_OnClickEventHandler();

    [ComVisible(false)]
    public delegate void IWebPrintUnitEvents_OnCreateEventHandler();

    [ComVisible(false)]
    public delegate void IWebPrintUnitEvents_OnDblClickEventHandler();

    [ComVisible(false)]
    public delegate void IWebPrintUnitEvents_OnDeactivateEventHandler();

    [ComVisible(false)]
    public delegate void IWebPrintUnitEvents_OnDestroyEventHandler();

    /// <summary>
    /// The ref short mirrors the OnKeyPress sink method, so a value a handler assigns to Key flows
    /// back to the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWebPrintUnitEvents_OnKeyPressEventHandler([In, Out] ref short Key);

    [ComVisible(false)]
    public delegate void IWebPrintUnitEvents_OnPaintEventHandler();
}
