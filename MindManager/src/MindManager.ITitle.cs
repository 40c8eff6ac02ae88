namespace MindManager {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Interface supporting the Title object
    ///</summary>
    [ComImport()]
    [Guid("90FEE311-C598-444E-AC2F-E925A301E6C6")]
    [TypeLibType(((short)(4288)))]
    public interface ITitle {
        /// <summary>
        ///Inserts text at a specified position in Plain Text format
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60101)]
        void InsertText([In()] int position, [In()] [MarshalAs(UnmanagedType.BStr)] string pText);

        /// <summary>
        ///Inserts text at a specified position in RTF format
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60102)]
        void InsertTextRTF([In()] int position, [In()] [MarshalAs(UnmanagedType.BStr)] string pText);

        /// <summary>
        ///Removes text from the title object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60103)]
        void RemoveText([In()] int position=1, [In()] int length=-1);

        /// <summary>
        ///Removes text from the title object in RTF format
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60104)]
        void RemoveTextRTF([In()] int position=1, [In()] int length=-1);

        /// <summary>
        ///Returns true if the Title does not contain any Ink elements
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60105)]
        bool IsInkEmpty();

        /// <summary>
        ///Exports Ink elements to a specified image file
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60106)]
        void ExportInk([In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string ppPath);

        /// <summary>
        ///Returns the title of the Topic, according to the specified flags
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(60107)]
        string GetDisplayText([In()] int MmDisplayTextFlags);
    }
}
