using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : global::System.Windows.Forms.Form
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Form1()
        {
            FormClosing += Form1_Closing;
            Load += Form1_Load;
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private global::System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Button1 = new global::System.Windows.Forms.Button();
            Button2 = new global::System.Windows.Forms.Button();
            Button3 = new global::System.Windows.Forms.Button();
            Button4 = new global::System.Windows.Forms.Button();
            Button5 = new global::System.Windows.Forms.Button();
            Button6 = new global::System.Windows.Forms.Button();
            CheckBox1 = new global::System.Windows.Forms.CheckBox();
            CheckBox2 = new global::System.Windows.Forms.CheckBox();
            CheckBox3 = new global::System.Windows.Forms.CheckBox();
            ListBox1 = new global::System.Windows.Forms.ListBox();
            ListBox2 = new global::System.Windows.Forms.ListBox();
            Label1 = new global::System.Windows.Forms.Label();
            Label2 = new global::System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // Button1
            // 
            Button1.Location = new global::System.Drawing.Point(485, 38);
            Button1.Name = "Button1";
            Button1.Size = new global::System.Drawing.Size(154, 28);
            Button1.TabIndex = 0;
            Button1.Text = "Empty Set";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            Button2.Location = new global::System.Drawing.Point(485, 75);
            Button2.Name = "Button2";
            Button2.Size = new global::System.Drawing.Size(154, 28);
            Button2.TabIndex = 1;
            Button2.Text = "Add Templates...";
            Button2.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            Button3.Location = new global::System.Drawing.Point(485, 112);
            Button3.Name = "Button3";
            Button3.Size = new global::System.Drawing.Size(154, 28);
            Button3.TabIndex = 2;
            Button3.Text = "Delete Templates";
            Button3.UseVisualStyleBackColor = true;
            // 
            // Button4
            // 
            Button4.Location = new global::System.Drawing.Point(485, 149);
            Button4.Name = "Button4";
            Button4.Size = new global::System.Drawing.Size(154, 28);
            Button4.TabIndex = 3;
            Button4.Text = "Load Set ...";
            Button4.UseVisualStyleBackColor = true;
            // 
            // Button5
            // 
            Button5.Location = new global::System.Drawing.Point(485, 187);
            Button5.Name = "Button5";
            Button5.Size = new global::System.Drawing.Size(154, 28);
            Button5.TabIndex = 4;
            Button5.Text = "Save Set ...";
            Button5.UseVisualStyleBackColor = true;
            // 
            // Button6
            // 
            Button6.Location = new global::System.Drawing.Point(86, 259);
            Button6.Name = "Button6";
            Button6.Size = new global::System.Drawing.Size(278, 38);
            Button6.TabIndex = 5;
            Button6.Text = "Process File ...";
            Button6.UseVisualStyleBackColor = true;
            // 
            // CheckBox1
            // 
            CheckBox1.AutoSize = true;
            CheckBox1.Location = new global::System.Drawing.Point(12, 219);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new global::System.Drawing.Size(131, 21);
            CheckBox1.TabIndex = 6;
            CheckBox1.Text = "Find Orientation";
            CheckBox1.UseVisualStyleBackColor = true;
            // 
            // CheckBox2
            // 
            CheckBox2.AutoSize = true;
            CheckBox2.Location = new global::System.Drawing.Point(176, 219);
            CheckBox2.Name = "CheckBox2";
            CheckBox2.Size = new global::System.Drawing.Size(99, 21);
            CheckBox2.TabIndex = 7;
            CheckBox2.Text = "Find Offset";
            CheckBox2.UseVisualStyleBackColor = true;
            // 
            // CheckBox3
            // 
            CheckBox3.AutoSize = true;
            CheckBox3.Location = new global::System.Drawing.Point(329, 219);
            CheckBox3.Name = "CheckBox3";
            CheckBox3.Size = new global::System.Drawing.Size(106, 21);
            CheckBox3.TabIndex = 8;
            CheckBox3.Text = "Find Stretch";
            CheckBox3.UseVisualStyleBackColor = true;
            // 
            // ListBox1
            // 
            ListBox1.FormattingEnabled = true;
            ListBox1.ItemHeight = 16;
            ListBox1.Location = new global::System.Drawing.Point(11, 323);
            ListBox1.Name = "ListBox1";
            ListBox1.Size = new global::System.Drawing.Size(428, 180);
            ListBox1.TabIndex = 9;
            // 
            // ListBox2
            // 
            ListBox2.FormattingEnabled = true;
            ListBox2.ItemHeight = 16;
            ListBox2.Location = new global::System.Drawing.Point(12, 38);
            ListBox2.Name = "ListBox2";
            ListBox2.Size = new global::System.Drawing.Size(428, 148);
            ListBox2.TabIndex = 10;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new global::System.Drawing.Point(8, 15);
            Label1.Name = "Label1";
            Label1.Size = new global::System.Drawing.Size(74, 17);
            Label1.TabIndex = 11;
            Label1.Text = "Templates";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new global::System.Drawing.Point(9, 303);
            Label2.Name = "Label2";
            Label2.Size = new global::System.Drawing.Size(59, 17);
            Label2.TabIndex = 12;
            Label2.Text = "Results:";
            // 
            // Form1
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(8.0f, 16.0f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(679, 527);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(ListBox2);
            Controls.Add(ListBox1);
            Controls.Add(CheckBox3);
            Controls.Add(CheckBox2);
            Controls.Add(CheckBox1);
            Controls.Add(Button6);
            Controls.Add(Button5);
            Controls.Add(Button4);
            Controls.Add(Button3);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Name = "Form1";
            Text = "FormID demo";
            ResumeLayout(false);
            PerformLayout();
        }
        internal virtual global::System.Windows.Forms.Button Button1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = Button1_Click;
                if (_Button1 != null)
                {
                    _Button1.Click -= obj;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += obj;
                }
            }
        }
        private global::System.Windows.Forms.Button _Button1;
        internal virtual global::System.Windows.Forms.Button Button2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = Button2_Click;
                if (_Button2 != null)
                {
                    _Button2.Click -= obj;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += obj;
                }
            }
        }
        private global::System.Windows.Forms.Button _Button2;
        internal virtual global::System.Windows.Forms.Button Button3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button3;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = Button3_Click;
                if (_Button3 != null)
                {
                    _Button3.Click -= obj;
                }

                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += obj;
                }
            }
        }
        private global::System.Windows.Forms.Button _Button3;
        internal virtual global::System.Windows.Forms.Button Button4
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button4;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = Button4_Click;
                if (_Button4 != null)
                {
                    _Button4.Click -= obj;
                }

                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += obj;
                }
            }
        }
        private global::System.Windows.Forms.Button _Button4;
        internal virtual global::System.Windows.Forms.Button Button5
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button5;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = Button5_Click;
                if (_Button5 != null)
                {
                    _Button5.Click -= obj;
                }

                _Button5 = value;
                if (_Button5 != null)
                {
                    _Button5.Click += obj;
                }
            }
        }
        private global::System.Windows.Forms.Button _Button5;
        internal virtual global::System.Windows.Forms.Button Button6
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button6;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = Button6_Click;
                if (_Button6 != null)
                {
                    _Button6.Click -= obj;
                }

                _Button6 = value;
                if (_Button6 != null)
                {
                    _Button6.Click += obj;
                }
            }
        }
        private global::System.Windows.Forms.Button _Button6;
        internal virtual global::System.Windows.Forms.CheckBox CheckBox1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _CheckBox1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CheckBox1 = value;
            }
        }

        private global::System.Windows.Forms.CheckBox _CheckBox1;
        internal virtual global::System.Windows.Forms.CheckBox CheckBox2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _CheckBox2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CheckBox2 = value;
            }
        }

        private global::System.Windows.Forms.CheckBox _CheckBox2;
        internal virtual global::System.Windows.Forms.CheckBox CheckBox3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _CheckBox3;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CheckBox3 = value;
            }
        }

        private global::System.Windows.Forms.CheckBox _CheckBox3;
        internal virtual global::System.Windows.Forms.ListBox ListBox1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ListBox1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ListBox1 = value;
            }
        }

        private global::System.Windows.Forms.ListBox _ListBox1;
        internal virtual global::System.Windows.Forms.ListBox ListBox2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ListBox2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ListBox2 = value;
            }
        }

        private global::System.Windows.Forms.ListBox _ListBox2;
        internal virtual global::System.Windows.Forms.Label Label1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private global::System.Windows.Forms.Label _Label1;
        internal virtual global::System.Windows.Forms.Label Label2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        private global::System.Windows.Forms.Label _Label2;
        private int IDSession;

        private string ExtractFileName(string vStrFullPath)
        {
            int vIntPos = Strings.InStrRev(vStrFullPath, @"\");
            return vStrFullPath.Substring(vIntPos);
        }

        private void Button2_Click(object sender, global::System.EventArgs e)
        {
            var vDlgOpen = new global::System.Windows.Forms.OpenFileDialog();
            vDlgOpen.Filter = "Template|*.tif";
            vDlgOpen.ShowDialog();
            if (Operators.CompareString(vDlgOpen.FileName, "", false) != 0)
            {
                ListBox2.Items.Add(ExtractFileName(vDlgOpen.FileName));
                FormID.FormID.FORMID_AddFile(IDSession, vDlgOpen.FileName, 0, ExtractFileName(vDlgOpen.FileName), 0);
            }
        }

        private void Button3_Click(object sender, global::System.EventArgs e)
        {
            if (ListBox2.Items.Count > 0 & ListBox2.SelectedIndex >= 0)
            {
                FormID.FormID.FORMID_Delete(IDSession, ListBox2.SelectedIndex);
                ListBox2.Items.Remove(ListBox2.SelectedItem);
            }
        }

        private void Button4_Click(object sender, global::System.EventArgs e)
        {
            global::System.Windows.Forms.OpenFileDialog vDlgOpen = new global::System.Windows.Forms.OpenFileDialog();
            vDlgOpen.Filter = "Templates Set|*.bin";
            vDlgOpen.ShowDialog();
            if (Operators.CompareString(vDlgOpen.FileName, "", false) != 0)
            {
                int vIntTag = 0;
                FormID.FormID.FORMID_Load(IDSession, vDlgOpen.FileName);
                ListBox2.Items.Clear();
                long vLngCount = FormID.FormID.FORMID_Count(IDSession);
                long vLngIndex = 0;
                long loopTo = checked(vLngCount - 1L);
                for (vLngIndex = 0L; vLngIndex <= loopTo; vLngIndex = checked(vLngIndex + 1L))
                {
                    string vStrBuffer = Strings.Space(255);
                    long vLngLength = FormID.FormID.FORMID_GetTemplateInfo(IDSession, checked((int)vLngIndex), ref vStrBuffer, ref vIntTag);
                    vStrBuffer = vStrBuffer.Substring(0, checked((int)vLngLength));
                    ListBox2.Items.Add(vStrBuffer);
                }
            }
        }

        private void Button6_Click(object sender, global::System.EventArgs e)
        {
            {
                var vDlgOpen = new global::System.Windows.Forms.OpenFileDialog();
                vDlgOpen.Filter = "Tiff Files|*.tif";
                vDlgOpen.ShowDialog();
                long vLngResult = 0L;
                if (Operators.CompareString(vDlgOpen.FileName, "", false) != 0)
                {
                    ListBox1.Items.Clear();
                    ListBox1.Items.Add("File: " + ExtractFileName(vDlgOpen.FileName));
                    vLngResult = FormID.FormID.FORMID_ProcessFile(IDSession, vDlgOpen.FileName, 0, CheckBox1.Checked, CheckBox2.Checked, CheckBox3.Checked);
                    if (vLngResult > 0L)
                    {
                        FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_TEMPLATE, ref vLngResult);
                        ListBox1.Items.Add("Template Index: " + Conversions.ToString(vLngResult));
                        ListBox2.SelectedIndex = checked((int)vLngResult);
                        FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_SIMILARITY, ref vLngResult);
                        ListBox1.Items.Add("Similarity: " + Conversions.ToString(vLngResult / 100d) + "%");
                        if (CheckBox1.Checked)
                        {
                            FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_ORIENTATION, ref vLngResult);
                            ListBox1.Items.Add("Form Orientation: " + Conversions.ToString(vLngResult) + "°");
                        }

                        if (CheckBox2.Checked)
                        {
                            FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_XOFFSET, ref vLngResult);
                            ListBox1.Items.Add("X Offset: " + Conversions.ToString(vLngResult) + " pixels");
                            FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_YOFFSET, ref vLngResult);
                            ListBox1.Items.Add("Y Offset: " + Conversions.ToString(vLngResult) + " pixels");
                        }

                        if (CheckBox3.Checked)
                        {
                            FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_XSTRETCH, ref vLngResult);
                            ListBox1.Items.Add("X Stretch: " + Conversions.ToString(vLngResult) + " pixels");
                            FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_YSTRETCH, ref vLngResult);
                            ListBox1.Items.Add("Y Stretch: " + Conversions.ToString(vLngResult) + " pixels");
                        }

                        FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_SKEW, ref vLngResult);
                        ListBox1.Items.Add("Skew: " + Conversions.ToString(vLngResult / 100d) + "°");
                        FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_BORDER_LEFT, ref vLngResult);
                        ListBox1.Items.Add("Crop area left: " + Conversions.ToString(vLngResult));
                        FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_BORDER_TOP, ref vLngResult);
                        ListBox1.Items.Add("Crop area top: " + Conversions.ToString(vLngResult));
                        FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_BORDER_RIGHT, ref vLngResult);
                        ListBox1.Items.Add("Crop area right: " + Conversions.ToString(vLngResult));
                        FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_BORDER_BOTTOM, ref vLngResult);
                        ListBox1.Items.Add("Crop area bottom: " + Conversions.ToString(vLngResult));
                        FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_XRESPERCENTAGE, ref vLngResult);
                        ListBox1.Items.Add("X Resolution Ratio: " + Conversions.ToString(vLngResult) + "%");
                        FormID.FormID.FORMID_GetResult(IDSession, FormID.FormID.FORMID_RESULT_YRESPERCENTAGE, ref vLngResult);
                        ListBox1.Items.Add("Y Resolution Ratio: " + Conversions.ToString(vLngResult) + "%");
                    }
                    else
                    {
                        Interaction.MsgBox("Unable to process the file !");
                    }
                }
            }
        }

        private void Button5_Click(object sender, global::System.EventArgs e)
        {
            {
                var vDlgSave = new global::System.Windows.Forms.SaveFileDialog();
                vDlgSave.Filter = "Templates Set|*.bin";
                vDlgSave.ShowDialog();
                if (Operators.CompareString(vDlgSave.FileName, "", false) != 0)
                    FormID.FormID.FORMID_Save(IDSession, vDlgSave.FileName);
            }
        }

        private void Button1_Click(object sender, global::System.EventArgs e)
        {
            ListBox2.Items.Clear();
            FormID.FormID.FORMID_Clear(IDSession);
        }

        private void Form1_Load(object sender, global::System.EventArgs e)
        {
            IDSession = FormID.FormID.FORMID_Init("demo", "demo");
        }

        private void Form1_Closing(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
        {
            FormID.FormID.FORMID_Done(IDSession);
        }
    }
}
