using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Configuration;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1.My
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [CompilerGenerated()]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class MySettings : ApplicationSettingsBase
    {
        [DebuggerNonUserCode()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private static void AutoSaveSettings(object sender, System.EventArgs e)
        {
            if (MyProject.Application.SaveMySettingsOnExit)
            {
                WindowsApplication1.My.MySettingsProperty.Settings.Save();
            }
        }

        private static bool addedHandler;

        private static object addedHandlerLockObject = new object();

        public static MySettings Default
        {
            get
            {
                if (!addedHandler)
                {
                    lock (addedHandlerLockObject)
                    {
                        if (!addedHandler)
                        {
                            MyProject.Application.Shutdown += AutoSaveSettings;
                            addedHandler = true;
                        }
                    }
                }

                return defaultInstance;
            }
        }

        private static MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

        [DebuggerNonUserCode()]
        public MySettings() : base()
        {
        }
    }
}

namespace WindowsApplication1.My
{
    [DebuggerNonUserCode()]
    [CompilerGenerated()]
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class MySettingsProperty
    {
        [global::System.ComponentModel.Design.HelpKeyword("My.Settings")]
        internal static global::WindowsApplication1.My.MySettings Settings
        {
            get
            {
                return WindowsApplication1.My.MySettings.Default;
            }
        }
    }
}
