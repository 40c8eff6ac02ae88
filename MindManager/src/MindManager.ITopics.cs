namespace MindManager {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Interface implemented by the Topics class
    ///</summary>
    [ComImport()]
    [Guid("2F09667B-F3DD-43E1-906F-039EC8DC3A0E")]
    [TypeLibType(((short)(4288)))]
    public interface ITopics : IEnumerable {
        /// <summary>
        ///Gets a .NET compliant IEnumerator for the object
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        IEnumerator GetEnumerator();

        /// <summary>
        ///Adds a new instance of the Topic class to the ITopics collection.
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(100)]
        Topic Add([In()] [MarshalAs(UnmanagedType.BStr)] string pTemplateFile="");

        /// <summary>
        ///Inserts a new instance of the Topic class in the ITopics collection.
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void Insert([In()] [MarshalAs(UnmanagedType.Interface)] Topic pTopic, [In()] int index=0);

        /// <summary>
        ///Adds a Topic with a specified guid
        ///</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(51001)]
        Topic AddWithGuid([In()] [MarshalAs(UnmanagedType.BStr)] string pGuid);
        int Count { get; }
    }
}
