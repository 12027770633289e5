// Stand-in for the GalmeTor.Evo.WebBrowser component that MiveRix starts (a browser window of its
// own): it opens nothing and records the arguments of each start as one line in
// webbrowser-stub.log of the working directory. stubs/run compiles it (mcs) into the package that
// the server stand-in serves.
using System;
using System.IO;

internal static class WebBrowserStub
{
    private static void Main(string[] args)
    {
        File.AppendAllText(Path.Combine(Environment.CurrentDirectory, "webbrowser-stub.log"), string.Join(" ", args) + Environment.NewLine);
    }
}
