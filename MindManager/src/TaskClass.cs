/*
 * Wraps a COM task object whose duration is read and written in a caller-chosen MmDurationUnit. It
 * also exposes a settable Complete value and a read-only Resources string.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 2), Guid("4EC811BE-323D-4541-85D7-DDCEBF86AB42"), ClassInterface((short) 0)]
    public class TaskClass : ITask, Task
    {
        /// <summary>
        /// The unit is an enum argument, so the int returned by GetDuration only has meaning
        /// together with the unit it was requested in.
        /// </summary>
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDuration([In] MmDurationUnit unit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        public virtual extern void SetDuration([In] MmDurationUnit unit, [In] int duration);
        public virtual extern int Complete { get; set; }
        public virtual extern string Resources { get; }
    }
}
