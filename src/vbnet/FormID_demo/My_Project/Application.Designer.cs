using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;

namespace WindowsApplication1.My
{
    [GeneratedCode("MyTemplate", "10.0.0.0")]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        [global::System.STAThread()]
        [DebuggerHidden()]
        internal static void Main(string[] Args)
        {
            MyProject.Application.Run(Args);
        }

        [DebuggerStepThrough()]
        protected override void OnCreateMainForm()
        {
            MainForm = new global::WindowsApplication1.Form1();
        }
    }

    [CompilerGenerated()]
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject
    {
        private static readonly MyApplication m_MyApplication = new MyApplication();

        [global::System.ComponentModel.Design.HelpKeyword("My.Application")]
        internal static MyApplication Application
        {
            [DebuggerHidden()]
            get
            {
                return m_MyApplication;
            }
        }
    }
}
