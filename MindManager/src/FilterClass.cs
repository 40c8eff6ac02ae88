/*
 * Wraps a COM topic filter. It filters selected topics by an MmTopicFilterOption and reveals
 * filtered topics, and it sets and reads a view filter held as int flags. Each call is forwarded
 * to the COM object by its dispatch ID.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("97A5B1A4-9211-4D99-BA79-34EDFE245ABF"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
    public class FilterClass : IFilter, Filter
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        public virtual extern void FilterSelectedTopics([In] MmTopicFilterOption filterOption);
        /// <summary>
        /// RevealFilteredTopics takes no arguments and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)]
        public virtual extern void RevealFilteredTopics();
        /// <summary>
        /// The view filter goes in as a plain int named MmViewFilterFlags rather than as an enum
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66)]
        public virtual extern void SetViewFilter([In] int MmViewFilterFlags);
        /// <summary>
        /// Returns the view filter in the same plain int form that SetViewFilter accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)]
        public virtual extern int GetViewFilter();
        /// <summary>
        /// Takes the same MmTopicFilterOption as FilterSelectedTopics but reaches a separate COM
        /// method through its own dispatch ID.
        /// </summary>
        [DispId(0xeac5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ContinueFilterSelectedTopics([In] MmTopicFilterOption filterOption);
    }
}
