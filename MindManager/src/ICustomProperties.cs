/*
 * Sets a property value by its URI, passing the value as a VARIANT, and lets callers read or set
 * the view mode.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 4288)]
    public interface ICustomProperties
    {
        void SetCustomPropertyValue([In, MarshalAs(UnmanagedType.BStr)] string pUri, [In, MarshalAs(UnmanagedType.Struct)] object pValue);
        MmCustomPropertiesViewMode CustomPropertiesViewMode { get; set; }
    }
}
