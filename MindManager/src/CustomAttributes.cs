/*
 * Imported COM interface over ICustomAttributes, so new CustomAttributes() creates a
 * CustomAttributesClass instance.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("AED3B2A9-D3EB-46F5-BE4F-97D003243CF7"), CoClass(typeof(CustomAttributesClass)), TypeLibType((short) 2)]
    public interface CustomAttributes : ICustomAttributes
    {
    }
}
