/*
 * Edits two settings: the shred buffer size and whether settings are kept on exit. On load, the
 * dialog shows the buffer size held in Methods.bufferSize and the Remember flag read from the
 * current user's registry key. OK copies the spinner back into Methods.bufferSize and writes both
 * values to that key straight away. Cancel closes the dialog without writing anything.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace WelraNex.ElsaTo
{
    #region Options Class

    /// <summary>
    /// The options dialog: buffer size and whether the settings are remembered on exit
    /// </summary>
    public class OptionsForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelBufferSize;
        /// <summary>
        /// Limited to 1 through 1048576 with 5120 as its default, so the int cast in buttonOK_Click
        /// always fits.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownBufferSize;
        private System.Windows.Forms.Label labelBytes;
        private System.Windows.Forms.CheckBox checkBoxRemember;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public OptionsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion // Constructor (1 overloads)

        #region Destructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion // Destructor (1 overloads)

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelBufferSize = new System.Windows.Forms.Label();
            this.numericUpDownBufferSize = new System.Windows.Forms.NumericUpDown();
            this.labelBytes = new System.Windows.Forms.Label();
            this.checkBoxRemember = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBufferSize)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBufferSize
            // 
            this.labelBufferSize.Location = new System.Drawing.Point(16, 18);
            this.labelBufferSize.Name = "labelBufferSize";
            this.labelBufferSize.Size = new System.Drawing.Size(64, 16);
            this.labelBufferSize.TabIndex = 0;
            this.labelBufferSize.Text = "&Buffer size:";
            // 
            // numericUpDownBufferSize
            // 
            this.numericUpDownBufferSize.Location = new System.Drawing.Point(88, 16);
            this.numericUpDownBufferSize.Maximum = new System.Decimal(new int[] {
                                                                               1048576,
                                                                               0,
                                                                               0,
                                                                               0});
            this.numericUpDownBufferSize.Minimum = new System.Decimal(new int[] {
                                                                               1,
                                                                               0,
                                                                               0,
                                                                               0});
            this.numericUpDownBufferSize.Name = "numericUpDownBufferSize";
            this.numericUpDownBufferSize.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownBufferSize.TabIndex = 1;
            this.numericUpDownBufferSize.Value = new System.Decimal(new int[] {
                                                                             5120,
                                                                             0,
                                                                             0,
                                                                             0});
            // 
            // labelBytes
            // 
            this.labelBytes.Location = new System.Drawing.Point(176, 18);
            this.labelBytes.Name = "labelBytes";
            this.labelBytes.Size = new System.Drawing.Size(40, 16);
            this.labelBytes.TabIndex = 2;
            this.labelBytes.Text = "bytes";
            // 
            // checkBoxRemember
            // 
            this.checkBoxRemember.Checked = true;
            this.checkBoxRemember.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRemember.Location = new System.Drawing.Point(16, 48);
            this.checkBoxRemember.Name = "checkBoxRemember";
            this.checkBoxRemember.Size = new System.Drawing.Size(216, 24);
            this.checkBoxRemember.TabIndex = 3;
            this.checkBoxRemember.Text = "&Remember settings on exit";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(72, 88);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(157, 88);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(248, 123);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxRemember);
            this.Controls.Add(this.labelBytes);
            this.Controls.Add(this.numericUpDownBufferSize);
            this.Controls.Add(this.labelBufferSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBufferSize)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion // Windows Form Designer generated code

        #region Events

        /// <summary>
        /// Shows the current settings
        /// </summary>
        private void OptionsForm_Load(object sender, System.EventArgs e)
        {
            // Read from HKCU/Software/VallaRia/Data Sweeper Pro, created when missing like MainForm_Load does
            RegistryKey settings = Registry.CurrentUser.CreateSubKey(@"Software\VallaRia\Data Sweeper Pro");
            // Takes the live in-memory value rather than the registry copy, so the dialog reflects
            // a size changed earlier in this session.
            numericUpDownBufferSize.Value = Methods.bufferSize;
            // A missing Remember value counts as true. Convert.ToBoolean also accepts the text
            // True or False that the key holds for a stored bool.
            checkBoxRemember.Checked = Convert.ToBoolean(settings.GetValue("Remember", true));
            settings.Close();
        }

        /// <summary>
        /// Saves the settings
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // CreateSubKey opens the key for writing and creates it on first use.
            RegistryKey settings = Registry.CurrentUser.CreateSubKey(@"Software\VallaRia\Data Sweeper Pro");
            // BufferSize is stored as an int (a DWORD), because MainForm_Load casts it straight to int.
            Methods.bufferSize = (int) numericUpDownBufferSize.Value;
            settings.SetValue("BufferSize", Methods.bufferSize);
            // A bool is stored as the text True or False, which is why OptionsForm_Load converts
            // it back with Convert.ToBoolean.
            settings.SetValue("Remember", checkBoxRemember.Checked);
            // Closing the key writes the values out and releases its handle.
            settings.Close();
        }

        #endregion // Events
    }

    #endregion // Options Class
}
