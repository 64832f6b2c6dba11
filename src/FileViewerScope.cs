/*
 * Reads a text file into a string and shows it in a Windows Forms message box, run from a JScript
 * global scope. ShowFileContents imports several .NET namespaces into the scope's engine, then
 * creates a File, gives it that engine and stores it in the static field. It then sets the file's
 * path and calls readFile. Each member access first tries the typed File object and falls back to
 * JScript late binding by member name.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.JScript;
using Microsoft.JScript.Vsa;

[CompilerGlobalScope]
public class FileViewerScope : GlobalScope
{
    /// <summary>
    /// Shared across calls; stays null until ShowFileContents assigns it, and each call replaces
    /// it.
    /// </summary>
    public static object file = null;

    public FileViewerScope(GlobalScope owner) : base(owner, owner.engine)
    {
    }

    public object ShowFileContents()
    {
        // Import : Package System to ECMAScript Import
        Microsoft.JScript.Import.JScriptImport("System", engine);

        // Import : Package System.Windows.Forms to ECMAScript Import
        Microsoft.JScript.Import.JScriptImport("System.Windows.Forms", engine);

        // Import : Package System.IO to ECMAScript Import
        Microsoft.JScript.Import.JScriptImport("System.IO", engine);

        // Import : Package System.Net to ECMAScript Import
        Microsoft.JScript.Import.JScriptImport("System.Net", engine);

        // Import : Package System.Text to ECMAScript Import
        Microsoft.JScript.Import.JScriptImport("System.Text", engine);

        // These resolve members by name at run time, and are used only when the stored object is
        // not a File.
        LateBinding defined = new LateBinding("name");
        LateBinding reader = new LateBinding("readFile");

        File file1 = new File();
        ((INeedEngine)file1).SetEngine(engine);

        file = file1;

        defined.obj = Microsoft.JScript.Convert.ToObject(file, engine);

        LateBinding index = defined;
        object refObj = index.obj;
        File obj = refObj as File;
        // The stored object was just created as a File, so the direct field assignment runs.
        if (obj != null) {
            obj.name = "C:\\Users\\demo\\Projects\\Javascript\\JScriptNetTest\\example.txt";
        } else {
            index.SetValue("C:\\Users\\demo\\Projects\\Javascript\\JScriptNetTest\\example.txt");
        }

        object index1 = file;
        object refObj1 = index1;
        File obj1 = refObj1 as File;
        string printed;
        if (obj1 != null) {
            printed = obj1.readFile();
        } else {
            object temp1 = index1;
            reader.obj = Microsoft.JScript.Convert.ToObject(temp1, engine);
            printed = Microsoft.JScript.Convert.ToString(reader.Call(new object[0], false, false, engine), true);
        }

        System.Windows.Forms.MessageBox.Show(printed);
        return null;
    }
}

[Serializable]
public class File : INeedEngine
{
    public string name;
    [NonSerialized]
    private VsaEngine engine = null;

    public File()
    {
        this.ObjectConstructor();
    }

    private void ObjectConstructor()
    {
    }

    public virtual string readFile()
    {
        // The path must already be set in name; the whole file is returned as one string.
        System.IO.StreamReader sr = new System.IO.StreamReader(this.name);
        string line = sr.ReadToEnd();
        sr.Close();
        string rval = line;
        return rval;
    }

    VsaEngine INeedEngine.GetEngine()
    {
        // The engine field is not serialized, so a deserialized File gets a new engine here on
        // first request.
        if (this.engine == null) this.engine = VsaEngine.CreateEngine();
        return this.engine;
    }

    void INeedEngine.SetEngine(VsaEngine vsaEngine)
    {
        this.engine = vsaEngine;
    }
}
