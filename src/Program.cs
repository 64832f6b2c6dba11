/*
 * Builds a JScript engine and a parentless global scope, then runs ShowFileContents on a
 * FileViewerScope built over that scope.
 */
using System;
using Microsoft.JScript;
using Microsoft.JScript.Vsa;

public class Program
{
    [STAThread]
    public static void Main()
    {
        VsaEngine engine = VsaEngine.CreateEngine();
        new FileViewerScope(new GlobalScope(null, engine)).ShowFileContents();
    }
}
