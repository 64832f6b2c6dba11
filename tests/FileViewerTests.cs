/*
 * Runs Program.Main against one fixed path, once after writing the file and checking the text a
 * form shows, once after deleting it and expecting FileNotFoundException.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class FileViewerTests
{
    private const string Path = "C:\\Users\\demo\\Projects\\Javascript\\JScriptNetTest\\example.txt";

    [Fact]
    public void ShowsTheFileInABox()
    {
        System.IO.File.WriteAllText(Path, "first line\nsecond line\n");
        string shown = null;
        // The Windows Forms timer ticks only while Main pumps messages; each tick waits for a
        // form, reads its private msgbox_text field, stops, and closes the form so Main can
        // return.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += delegate {
            if (Application.OpenForms.Count == 0) return;
            Form box = Application.OpenForms[0];
            shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            timer.Stop();
            box.Close();
        };
        timer.Start();
        Program.Main();
        Assert.Equal("first line\nsecond line\n", shown);
    }

    [Fact]
    public void MissingFileThrows()
    {
        System.IO.File.Delete(Path);
        Assert.Throws<FileNotFoundException>(() => Program.Main());
    }
}
