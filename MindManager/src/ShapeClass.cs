/*
 * Wraps a COM shape-settings object in which every getter and setter covers three topic kinds at
 * once, always in the order standard, floating, callout. Margin getters return the three values
 * through out parameters, and the matching setters take them in the same positions. Swapping two
 * arguments therefore applies a margin to the wrong kind without any error. Shape images are
 * loaded from, or saved to, three file names in that same order.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calls reach the object only through IShape and Shape, because ClassInterface value 0
    /// suppresses a generated class interface.
    /// </summary>
    [ComImport, TypeLibType((short) 2), Guid("1786B547-9AAD-4276-B8D5-C8DBF8633229"), ClassInterface((short) 0)]
    public class ShapeClass : IShape, Shape
    {
        /// <summary>
        /// GetAutomatic returns three flags through out parameters. SetAutomatic (DispId 0x71,
        /// which is 113) takes no arguments, so this wrapper cannot set the three kinds one at a
        /// time.
        /// </summary>
        [DispId(112), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetAutomatic(out bool pIsStandardTopicAutomatic, out bool pIsFloatingTopicAutomatic, out bool pIsCalloutTopicAutomatic);
        [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetBottomMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin);
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetLeftMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin);
        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetRightMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin);
        /// <summary>
        /// Each getter and its setter have adjacent DispIds. GetTopMargins is 0x66 (102) and
        /// SetTopMargins is 0x67 (103), and the bottom, left and right pairs follow at 0x68 through
        /// 0x6d.
        /// </summary>
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetTopMargins(out float pStandardTopicMargin, out float pFloatingTopicMargin, out float pCalloutTopicMargin);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        public virtual extern void GetTypes(out MmStandardTopicShape pStandardType, out MmFloatingTopicShape pFloatingType, out MmCalloutTopicShape pCalloutType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6e)]
        public virtual extern void LoadImages([In, MarshalAs(UnmanagedType.BStr)] string pStandardTopicShapeFileName, [In, MarshalAs(UnmanagedType.BStr)] string pFloatingTopicShapeFileName, [In, MarshalAs(UnmanagedType.BStr)] string pCalloutTopicShapeFileName);
        /// <summary>
        /// SaveImages takes the graphic format first and then the three target file names, while
        /// LoadImages has no format argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(111)]
        public virtual extern void SaveImages([In] MmGraphicType Type, [In, MarshalAs(UnmanagedType.BStr)] string pStandardTopicShapeFileName, [In, MarshalAs(UnmanagedType.BStr)] string pFloatingTopicShapeFileName, [In, MarshalAs(UnmanagedType.BStr)] string pCalloutTopicShapeFileName);
        [DispId(0x71), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetAutomatic();
        [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetBottomMargins([In] float standardTopicMargin, [In] float floatingTopicMargin, [In] float clloutTopicMargin);
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetLeftMargins([In] float standardTopicMargin, [In] float floatingTopicMargin, [In] float calloutTopicMargin);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6d)]
        public virtual extern void SetRightMargins([In] float standardTopicMargin, [In] float floatingTopicMargin, [In] float calloutTopicMargin);
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTopMargins([In] float standardTopicMargin, [In] float floatingTopicMargin, [In] float calloutTopicMargin);
        /// <summary>
        /// Each topic kind has its own enum type, so the compiler rejects a floating shape passed
        /// where a standard shape is expected.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTypes([In] MmStandardTopicShape standardType, [In] MmFloatingTopicShape floatingType, [In] MmCalloutTopicShape calloutType);
    }
}
