using System.Runtime.InteropServices;
namespace WebPrint
{
    /// <summary>
    /// The control's coclass interface over the program's own IWebPrintUnit, so that
    /// new WebPrintUnit() creates WebPrintUnitClass and hands back these members.
    /// </summary>
    [ComImport()]
    [Guid("602FFB24-207D-4124-B02E-BEE245FE02B5")]
    [CoClass(typeof(WebPrintUnitClass))]
    public interface WebPrintUnit : IWebPrintUnit
    {
    }
}
