/*
 * Joins ITableDefinition with its event interface so handlers attach directly; new creates
 * TableDefinitionClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("5D2D9CA7-1FC7-4372-9C77-5C20B626FA18"), CoClass(typeof(TableDefinitionClass)), TypeLibType((short) 2)]
    public interface TableDefinition : ITableDefinition, ITableDefinitionEvents_Event
    {
    }
}
