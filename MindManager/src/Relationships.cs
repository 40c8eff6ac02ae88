/*
 * COM collection interface for relationships; CoClass makes new Relationships() create
 * RelationshipsClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("C2A59F23-13F8-4EF0-B095-42CA6566BDAC"), CoClass(typeof(RelationshipsClass)), TypeLibType((short) 2)]
    public interface Relationships : IRelationships
    {
    }
}
