/*
 * Internet Explorer COM interface, matched by type identity, adding no members.
 */
using System.Runtime.InteropServices;

namespace SHDocVw
{
    [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), TypeIdentifier]
    public interface InternetExplorer : IWebBrowser2
    {
    }
}
