/*
 * A collection of property definitions. Adding one takes a URI and a name as BSTRs and returns the
 * new definition, while Count and the int indexer read the existing entries.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 4288)]
    public interface ICustomPropertyDefinitionCollection
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomPropertyDefinition AddCustomPropertyDefinition([In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyUri, [In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyName);
        int Count { get; }
        CustomPropertyDefinition this[[In] int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
