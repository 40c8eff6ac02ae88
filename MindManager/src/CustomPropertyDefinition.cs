/*
 * Describes a single custom property. Basic and ReadOnly can be read and written, while Format and
 * Uri are read-only and Uri is returned as a BSTR.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 2)]
    public interface CustomPropertyDefinition
    {
        bool Basic { get; set; }
        CustomPropertyFormatDefinition Format { [return: MarshalAs(UnmanagedType.Interface)] get; }
        bool ReadOnly { get; set; }
        string Uri { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
