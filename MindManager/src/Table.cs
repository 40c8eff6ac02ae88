/*
 * Table COM interface; new Table() creates TableClass through CoClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("E493B0A3-4F2F-42EF-B836-1487DB6A418A"), CoClass(typeof(TableClass)), TypeLibType((short) 2)]
    public interface Table : ITable
    {
    }
}
