/*
 * Drives the conversion form through its private controls, found by field name with reflection.
 * The Open button returns only after its file dialog closes, so the dialog is answered from a
 * timer. Each test gets a fresh temporary folder and a shown form, both disposed afterwards, and
 * the working directory is set to the test binaries' folder first. One test converts a 2.8.4
 * configuration to 2.9.2 and expects the result in a subfolder named after the file. The other
 * opens an XML file with no version and expects N/A and a disabled convert button.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VConvert;
using Xunit;

namespace VConvert.Tests;

/// <summary>
/// Drives Form1 as a user does: Open (answering its file dialog), pick a version, press a convert button.
/// </summary>
public class Form1Tests : IDisposable
{
    private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "vconvert-" + Guid.NewGuid().ToString("N"));
    private readonly Form1 m_oForm;

    public Form1Tests()
    {
        Directory.CreateDirectory(m_sDir);
        // Form1 reads VConvert.xml from the working directory.
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        m_oForm = new Form1();
        m_oForm.Show();
    }

    public void Dispose()
    {
        m_oForm.Dispose();
        Directory.Delete(m_sDir, true);
    }

    private string WriteFile(string sName, string sXml)
    {
        string sPath = Path.Combine(m_sDir, sName);
        File.WriteAllText(sPath, sXml);
        return sPath;
    }

    /// <summary>
    /// Fails with an exception if the field is missing or not of type T, so renaming a field in
    /// Form1 breaks these tests.
    /// </summary>
    private T Field<T>(string sName) =>
        (T)typeof(Form1).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_oForm);

    /// <summary>
    /// Walks the control tree depth first, listing each control before its children.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<Control> All(Control oParent) =>
        oParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

    /// <summary>Presses Open and answers the file dialog it shows with sPath.</summary>
    private void Open(string sPath)
    {
        Timer oTimer = new Timer { Interval = 200 };
        oTimer.Tick += (s, e) =>
        {
            // Any open form other than the main one is taken to be the file dialog.
            Form oDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != m_oForm);
            if (oDialog == null)
                return;
            oTimer.Stop();
            // The file name box is taken to be a ComboBox of exactly that type whose items include
            // no *.xml entry, which skips the file type box.
            ComboBox oName = All(oDialog).OfType<ComboBox>()
                .First(c => c.GetType() == typeof(ComboBox) && !c.Items.Cast<object>().Any(i => i.ToString().Contains("*.xml")));
            oName.Text = sPath;
            // Ampersands are stripped so a caption with a mnemonic such as &Open still matches.
            All(oDialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        };
        oTimer.Start();
        // The click returns only after the dialog has been answered and closed, so the timer can
        // be disposed right after it.
        Field<Button>("OpenBtn").PerformClick();
        oTimer.Dispose();
    }

    [Fact]
    public void ConvertToWritesIntoASubdirectoryNamedAfterTheFile()
    {
        string sPath = WriteFile("plant.xml", "<config><version>2.8.4</version></config>");
        Open(sPath);
        Assert.Equal("2.8.4", Field<TextBox>("fromVersion").Text);
        // Setting SelectedItem selects 2.9.2 only if it is one of the combo box's items.
        Field<ComboBox>("comboBoxTo").SelectedItem = "2.9.2";

        Field<Button>("ConvertToBtn").PerformClick();

        Assert.StartsWith("Result success: ", Field<TextBox>("logText").Text);
        // Converting plant.xml writes plant/plant.xml inside the same temporary folder.
        Assert.True(File.Exists(Path.Combine(m_sDir, "plant", "plant.xml")));
    }

    [Fact]
    public void AFileThatIsNoConfigurationCannotBeConverted()
    {
        string sPath = WriteFile("other.xml", "<other/>");
        Open(sPath);

        Assert.Equal("N/A", Field<TextBox>("fromVersion").Text);
        Assert.False(Field<Button>("ConvertBtn").Enabled);
    }
}
