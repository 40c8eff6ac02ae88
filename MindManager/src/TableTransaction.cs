/*
 * Table transaction interface that also exposes ITableTransactionEvents_Event events; new builds
 * TableTransactionClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("8E7973B0-B3FE-4B7C-91A1-70D21861FC94"), CoClass(typeof(TableTransactionClass)), TypeLibType((short) 2)]
    public interface TableTransaction : ITableTransaction, ITableTransactionEvents_Event
    {
    }
}
