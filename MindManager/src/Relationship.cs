/*
 * Relationship COM interface over IRelationship; new Relationship() creates RelationshipClass
 * through CoClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("2084A4BD-60CF-44DC-AABF-6E19C3970F6D"), CoClass(typeof(RelationshipClass)), TypeLibType((short) 2)]
    public interface Relationship : IRelationship
    {
    }
}
