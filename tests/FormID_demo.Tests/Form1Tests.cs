using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

// Each task of the window, run as a user runs it: its buttons and check boxes, its dialogs answered, its lists read back.
public class Form1Tests : IDisposable
{
    private readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly Form1 Window = new Form1();

    public Form1Tests()
    {
        Directory.CreateDirectory(Folder);
        Window.Show();
    }

    public void Dispose()
    {
        Window.Close();
        Directory.Delete(Folder, true);
    }

    // Two different forms, as a scanner gives them: "a" with a bar across its top and rows below it,
    // "b" with a bar down its left side and a block at its bottom right.
    private string Draw(string name, bool second, bool turned = false)
    {
        string path = Path.Combine(Folder, name);
        using (var page = new Bitmap(400, 300))
        {
            using (var g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                g.DrawRectangle(new Pen(Color.Black, 3), 20, 20, 360, 260);
                if (second)
                {
                    g.FillRectangle(Brushes.Black, 20, 20, 40, 260);
                    g.FillRectangle(Brushes.Black, 280, 200, 100, 80);
                }
                else
                {
                    g.FillRectangle(Brushes.Black, 20, 20, 360, 40);
                    for (int y = 100; y < 280; y += 40)
                        g.DrawLine(Pens.Black, 20, y, 380, y);
                }
            }
            if (turned)
                page.RotateFlip(RotateFlipType.Rotate180FlipNone);
            page.SetResolution(200, 200);
            page.Save(path, ImageFormat.Tiff);
        }
        return path;
    }

    private static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    // Clicks the button and answers each dialog that it opens: a file dialog with the path, a message box with OK.
    // Returns the text of the message box, if one was shown.
    private static string Click(Button button, string path)
    {
        string message = null;
        var answered = new HashSet<Form>();
        EventHandler answer = (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && answered.Add(f));
            if (dialog == null)
                return;
            ComboBox name = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (name != null)
                name.Text = path;
            else
                message = (string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            All(dialog).OfType<Button>().First(b => new[] { "Open", "Save", "OK" }.Contains(b.Text)).PerformClick();
        };
        Application.Idle += answer;
        button.PerformClick();
        Application.Idle -= answer;
        return message;
    }

    private string[] Templates()
    {
        return Window.ListBox2.Items.Cast<string>().ToArray();
    }

    private string[] Results()
    {
        return Window.ListBox1.Items.Cast<string>().ToArray();
    }

    [Fact]
    public void Start_OpensTheWindow_AndClosingItEndsTheRun()
    {
        Form1 started = null;
        EventHandler close = (sender, e) =>
        {
            if (started == null && (started = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f != Window)) != null)
                started.Close();
        };
        Application.Idle += close;
        typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        Application.Idle -= close;
        Assert.Equal("FormID demo", started.Text);
        Assert.True(started.IsDisposed);
    }

    [Fact]
    public void EmptySet_EmptiesTheList_AndTheEngineSet_SoProcessingFails()
    {
        string a = Draw("a.tif", false);
        Click(Window.Button2, a);
        Window.Button1.PerformClick();
        Assert.Empty(Templates());
        Assert.Equal("Unable to process the file !", Click(Window.Button6, a));
    }

    [Fact]
    public void AddTemplates_ListsTheFile()
    {
        Click(Window.Button2, Draw("a.tif", false));
        Assert.EndsWith("a.tif", Assert.Single(Templates()));
    }

    [Fact]
    public void DeleteTemplates_RemovesTheSelectedOne_AndNothingWithoutASelection()
    {
        Click(Window.Button2, Draw("a.tif", false));
        string b = Draw("b.tif", true);
        Click(Window.Button2, b);
        Window.Button3.PerformClick();
        Assert.Equal(2, Templates().Length);
        Window.ListBox2.SelectedIndex = 0;
        Window.Button3.PerformClick();
        Assert.EndsWith("b.tif", Assert.Single(Templates()));
        Click(Window.Button6, b);
        Assert.Equal(0, Window.ListBox2.SelectedIndex);
    }

    [Fact]
    public void SaveSet_WritesTheSetFile()
    {
        Click(Window.Button2, Draw("a.tif", false));
        string set = Path.Combine(Folder, "set.bin");
        Click(Window.Button5, set);
        Assert.True(new FileInfo(set).Length > 0);
    }

    [Fact]
    public void LoadSet_ListsEachTemplatesDescription()
    {
        Click(Window.Button2, Draw("a.tif", false));
        Click(Window.Button2, Draw("a_longer_name.tif", true));
        string[] added = Templates();
        string set = Path.Combine(Folder, "set.bin");
        Click(Window.Button5, set);
        Window.Button1.PerformClick();
        Click(Window.Button4, set);
        Assert.Equal(added, Templates());
        Click(Window.Button4, set);
        Assert.Equal(added, Templates());
    }

    [Fact]
    public void ProcessFile_FindsTheSecondForm_TurnedBy180_WithEachBoxChecked()
    {
        Click(Window.Button2, Draw("a.tif", false));
        Click(Window.Button2, Draw("b.tif", true));
        Window.CheckBox1.Checked = Window.CheckBox2.Checked = Window.CheckBox3.Checked = true;
        Click(Window.Button6, Draw("scan.tif", true, true));
        Assert.Equal(1, Window.ListBox2.SelectedIndex);
        Assert.Equal("Template Index: 1", Results()[1]);
        Assert.Contains("Form Orientation: 180°", Results());
        Assert.Equal(15, Results().Length);
    }

    [Fact]
    public void ProcessFile_WithNoBoxChecked_ListsNoOrientationOffsetOrStretch()
    {
        string a = Draw("a.tif", false);
        Click(Window.Button2, a);
        Click(Window.Button2, Draw("b.tif", true));
        Click(Window.Button6, a);
        Assert.Equal(0, Window.ListBox2.SelectedIndex);
        Assert.Equal("Similarity: 100%", Results()[2]);
        Assert.DoesNotContain(Results(), line => line.Contains("Orientation") || line.Contains("Offset") || line.Contains("Stretch"));
    }
}
