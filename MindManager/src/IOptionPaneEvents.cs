/*
 * Declares the outgoing event interface that an option pane raises through IDispatch, and the four
 * .NET delegate types that handlers use for the same callbacks. Each callback passes back the
 * OptionPane that raised it, so one handler can serve several panes.
 */
namespace MindManager
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 2 makes this a dispatch-only interface, so calls are routed by the DispId
    /// numbers below rather than by their order.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1000), InterfaceType((short) 2), Guid("3CAC2DF1-52D3-47FB-B94D-9DD0D3FA96D3")]
    public interface IOptionPaneEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Submit([In, MarshalAs(UnmanagedType.Interface)] OptionPane pOptionPane);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Cancel([In, MarshalAs(UnmanagedType.Interface)] OptionPane pOptionPane);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void InitializeData([In, MarshalAs(UnmanagedType.Interface)] OptionPane pOptionPane);
        /// <summary>
        /// pIsValid is passed by reference, so the sink can read the current verdict and overwrite
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void ValidateData([In, MarshalAs(UnmanagedType.Interface)] OptionPane pOptionPane, ref bool pIsValid);
    }

    [ComVisible(false)]
    public delegate void IOptionPaneEvents_CancelEventHandler([In, MarshalAs(UnmanagedType.Interface)] OptionPane pOptionPane);

    [ComVisible(false)]
    public delegate void IOptionPaneEvents_InitializeDataEventHandler([In, MarshalAs(UnmanagedType.Interface)] OptionPane pOptionPane);

    [ComVisible(false)]
    public delegate void IOptionPaneEvents_SubmitEventHandler([In, MarshalAs(UnmanagedType.Interface)] OptionPane pOptionPane);

    /// <summary>
    /// Here the flag is out rather than ref, so every handler must assign it before returning.
    /// </summary>
    [ComVisible(false)]
    public delegate void IOptionPaneEvents_ValidateDataEventHandler([In, MarshalAs(UnmanagedType.Interface)] OptionPane pOptionPane, out bool pIsValid);
}
