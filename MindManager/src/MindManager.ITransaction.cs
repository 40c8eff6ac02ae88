namespace MindManager {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Interface supporting the Transaction object
    ///</summary>
    [ComImport()]
    [Guid("97BDE6B7-5255-4317-AEEE-16BF13264F8E")]
    [TypeLibType(((short)(4288)))]
    public interface ITransaction : ICallbackBase {
        /// <summary>
        ///Commits the transaction
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3101)]
        void Commit();

        /// <summary>
        ///Starts the transaction
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void Start();
    }

    [ComImport()]
    [Guid("5B12E79A-3762-4F71-B814-D01B700E91AA")]
    [InterfaceType(((short)(2)))]
    [TypeLibType(((short)(4096)))]
    public interface ITransactionEvents {
        /// <summary>
        ///The event that occurs when the transaction is executed
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Execute([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
    }

    [ComVisible(false)]
    public delegate void ITransactionEvents_ExecuteEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
}
