/*
 * Describes a property group, exposing the definitions it holds as a collection along with a
 * read-only Uri returned as a BSTR.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 2)]
    public interface CustomPropertyGroupDefinition
    {
        CustomPropertyDefinitionCollection CustomPropertyDefinitionCollection { [return: MarshalAs(UnmanagedType.Interface)] get; }
        string Uri { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
