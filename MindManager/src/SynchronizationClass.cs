/*
 * Wraps a COM object that reports two bitsets, each split into a lower and an upper 32-bit int,
 * and clears them with ResetBitsets.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 2), Guid("E6955FEC-E035-42E3-8CB6-45B758DD9C8A"), ClassInterface((short) 0)]
    public class SynchronizationClass : ISynchronization, Synchronization
    {
        /// <summary>
        /// To rebuild one 64-bit value, compute ((long)upper &lt;&lt; 32) | (uint)lower. Without
        /// the uint cast, a negative lower sign-extends and sets all the upper bits. For example,
        /// upper 1 and lower -1 should give 0x1FFFFFFFF.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDirtyBitset(out int pLower32Bit, out int pUpper32Bit);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGenerationBitset(out int pLower32Bit, out int pUpper32Bit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        public virtual extern void ResetBitsets();
    }
}
