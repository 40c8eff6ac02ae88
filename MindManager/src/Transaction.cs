/*
 * Transaction interface that merges ITransaction and its event interface; new instantiates
 * TransactionClass.
 */
namespace MindManager
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("97BDE6B7-5255-4317-AEEE-16BF13264F8E"), CoClass(typeof(TransactionClass)), TypeLibType((short) 2)]
    public interface Transaction : ITransaction, ITransactionEvents_Event
    {
    }
}
