/*
 * Wraps the COM transaction object returned by TableClass.NewTransaction. It offers Start and
 * Commit, and declares its event source the same way as the table definition.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 2), Guid("C02E0D0E-622B-4D59-8B91-8F7B7926116C"), ComSourceInterfaces("MindManager.ITableTransactionEvents\0\0"), ClassInterface((short) 0)]
    public class TableTransactionClass : ITableTransaction, TableTransaction, ITableTransactionEvents_Event
    {
        /// <summary>
        /// Commit uses DispId 0xc1d (3101), while Start uses 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc1d)]
        public virtual extern void Commit();
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Start();
    }
}
