/*
 * Declares the COM interface that IWebBrowser2 extends, building on IWebBrowser and redeclaring
 * Name as a read-only BSTR property with dispatch id 0.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SHDocVw
{
    [ComImport, Guid("0002DF05-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Name"), TypeIdentifier]
    public interface IWebBrowserApp : IWebBrowser
    {
        [DispId(0)]
        new string Name
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
