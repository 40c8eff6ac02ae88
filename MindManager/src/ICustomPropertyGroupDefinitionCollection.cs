/*
 * A collection of property group definitions. Adding a group takes a URI and a name as BSTRs and
 * returns the new group definition, while Count and the int indexer read the existing groups.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [TypeLibType((short) 4288)]
    public interface ICustomPropertyGroupDefinitionCollection
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomPropertyGroupDefinition AddCustomPropertyGroupDefinition([In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyGroupUri, [In, MarshalAs(UnmanagedType.BStr)] string pCustomPropertyGroupName);
        int Count { get; }
        CustomPropertyGroupDefinition this[[In] int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
