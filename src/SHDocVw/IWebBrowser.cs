/*
 * COM interface matched by its type identity alone, with no members.
 */
using System.Runtime.InteropServices;

namespace SHDocVw
{
    [ComImport, Guid("EAB22AC1-30C1-11CF-A7EB-0000C05BAE0B"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeIdentifier]
    public interface IWebBrowser
    {
    }
}
