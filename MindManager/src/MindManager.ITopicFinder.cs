namespace MindManager {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Interface supporting the TopicFinder object
    ///</summary>
    [ComImport()]
    [Guid("03BC0CAE-87AC-47CC-A209-BAF1969B2F22")]
    [TypeLibType(((short)(4288)))]
    public interface ITopicFinder : ICallbackBase {
        /// <summary>
        ///Commits the find
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3101)]
        void Commit();

        /// <summary>
        ///Start a topic find callback operation
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        void Start();

        /// <summary>
        ///Stop a topic find callback operation
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void Stop();
    }

    [ComImport()]
    [InterfaceType(((short)(2)))]
    [Guid("946E1EA9-562A-4640-BE87-AF5E4B4CBBF8")]
    [TypeLibType(((short)(4096)))]
    public interface ITopicFinderEvents {
        /// <summary>
        ///The TopicFound event is sent whenever a Topic is found during the search.
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void TopicFound([In()] [MarshalAs(UnmanagedType.Interface)] Topic pTopic);
    }

    [ComVisible(false)]
    public delegate void ITopicFinderEvents_TopicFoundEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Topic pTopic);
}
