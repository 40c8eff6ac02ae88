/*
 * Imported COM interface joining the IBusinessType members with its Refresh and BusinessTopicAdded
 * events, creatable through BusinessTypeClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("B57B5113-3CAF-4DFE-AF2C-D8A5B263411C"), CoClass(typeof(BusinessTypeClass)), TypeLibType((short) 2)]
    public interface BusinessType : IBusinessType, IBusinessTypeEvents_Event
    {
    }
}
