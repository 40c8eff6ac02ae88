/*
 * Wraps a COM topic with three calls that take no arguments. Two of them mark its subtopics as
 * loaded or not loaded, and the third loads them; each is forwarded by dispatch ID.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("5111B337-D756-498E-881B-942CA95F41B6"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
    public class ExternalTopicClass : IExternalTopic, ExternalTopic
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeac5)]
        public virtual extern void SetSubTopicsNotLoaded();
        /// <summary>
        /// Counterpart of SetSubTopicsNotLoaded; the two sit at adjacent dispatch IDs.
        /// </summary>
        [DispId(0xeac6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetSubTopicsLoaded();
        /// <summary>
        /// Returns nothing; a failing HRESULT surfaces as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeac7)]
        public virtual extern void LoadSubTopics();
    }
}
