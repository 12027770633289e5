/*
 * Declares a COM interop view of the browser automation interface, so managed code can reach these
 * members by their dispatch ids on an object that implements it.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SHDocVw
{
    /// <summary>
    /// ComImport, the Guid and TypeIdentifier give the interface its COM identity. InterfaceIsDual
    /// allows calls through both the vtable and IDispatch.
    /// </summary>
    [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Name"), TypeIdentifier]
    public interface IWebBrowser2 : IWebBrowserApp
    {
        /// <summary>
        /// new hides the Name inherited from IWebBrowserApp with the same dispatch id 0, which
        /// DefaultMember also names.
        /// </summary>
        [DispId(0)]
        new string Name
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Each accessor repeats the property's DispId, so get and set map to the same dispatch
        /// member.
        /// </summary>
        [DispId(402)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(402)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(402)]
            [param: In]
            set;
        }
            [DispId(405)]
        int ToolBar
        {
            [DispId(405)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(405)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        [DispId(406)]
        bool MenuBar
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(406)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(406)]
            [param: In]
            set;
        }

        /// <summary>
        /// Every argument is passed by reference as a VARIANT. Flags, TargetFrameName, PostData and
        /// Headers are marked Optional, while URL is required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(500)]
        new void Navigate2([In] [MarshalAs(UnmanagedType.Struct)] ref object URL, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Flags, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object TargetFrameName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object PostData, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Headers);

        /// <summary>
        /// Like the other properties, this one exposes a getter and an In setter, both under
        /// dispatch id 555.
        /// </summary>
        [DispId(555)]
        bool AddressBar
        {
            [DispId(555)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(555)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
    }
}
