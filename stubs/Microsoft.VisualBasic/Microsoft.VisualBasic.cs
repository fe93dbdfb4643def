// Stand-in for the Visual Basic runtime (Microsoft.VisualBasic 10.0.0.0), which Debian's Mono lacks.
// It holds only the members that the FormID demo references, each doing the real work.
// Placed beside the program in place of the framework's assembly; the program compiles against the real reference.

namespace Microsoft.VisualBasic
{
    public enum CompareMethod
    {
        Binary = 0,
        Text = 1
    }

    public enum MsgBoxStyle
    {
        OkOnly = 0
    }

    public enum MsgBoxResult
    {
        Ok = 1
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.Class)]
    public sealed class HideModuleNameAttribute : global::System.Attribute
    {
    }

    public static class Strings
    {
        // The 1-based position of the last StringMatch that ends at or before Start (-1: the end), else 0.
        public static int InStrRev(string StringCheck, string StringMatch, int Start = -1, CompareMethod Compare = CompareMethod.Binary)
        {
            StringCheck = StringCheck ?? "";
            if (Start == -1)
                Start = StringCheck.Length;
            if (Start < 1 || Start > StringCheck.Length)
                return 0;
            return StringCheck.LastIndexOf(StringMatch ?? "", Start - 1, Compare == CompareMethod.Text ? global::System.StringComparison.CurrentCultureIgnoreCase : global::System.StringComparison.Ordinal) + 1;
        }

        public static string Space(int Number)
        {
            return new string(' ', Number);
        }
    }

    public static class Interaction
    {
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            return (MsgBoxResult)global::System.Windows.Forms.MessageBox.Show(global::System.Convert.ToString(Prompt), Title == null ? global::System.Windows.Forms.Application.ProductName : global::System.Convert.ToString(Title), (global::System.Windows.Forms.MessageBoxButtons)Buttons);
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : global::System.Attribute
    {
    }

    public static class Operators
    {
        // Nothing compares as "": -1, 0 or 1.
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            return global::System.Math.Sign(string.Compare(Left ?? "", Right ?? "", TextCompare ? global::System.StringComparison.CurrentCultureIgnoreCase : global::System.StringComparison.Ordinal));
        }
    }

    public static class Conversions
    {
        public static string ToString(long Value)
        {
            return Value.ToString();
        }

        public static string ToString(double Value)
        {
            return Value.ToString();
        }
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{
    public delegate void ShutdownEventHandler(object sender, global::System.EventArgs e);

    public class WindowsFormsApplicationBase
    {
        public event ShutdownEventHandler Shutdown;

        public bool SaveMySettingsOnExit { get; set; }

        protected global::System.Windows.Forms.Form MainForm { get; set; }

        protected virtual void OnCreateMainForm()
        {
        }

        // Creates the main form, runs it until it closes, then raises Shutdown.
        public void Run(string[] commandLine)
        {
            OnCreateMainForm();
            global::System.Windows.Forms.Application.Run(MainForm);
            Shutdown?.Invoke(this, global::System.EventArgs.Empty);
        }
    }
}
