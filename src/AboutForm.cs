/*
 * Shows a fixed-size about box with two labels for the program's name and version, plus an OK
 * button. All layout is set once in InitializeComponent. OK is both the accept button and carries
 * DialogResult.OK, so when the box is shown modally, Enter or a click on OK closes it.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace WelraNex.ElsaTo
{
    #region About Class

    /// <summary>
    /// The about dialog: the program's name and version
    /// </summary>
    public class AboutForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// Stays null because no designer component is ever added here, which is why Dispose checks
        /// it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public AboutForm()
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
            // Managed parts are released only on an explicit Dispose, not on the finalizer path,
            // where disposing is false.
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
            this.labelName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelName.Location = new System.Drawing.Point(16, 16);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(216, 24);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Data Sweeper Pro";
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(16, 48);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(216, 16);
            this.labelVersion.TabIndex = 1;
            this.labelVersion.Text = "Version 2.9.0";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(86, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(248, 115);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
        #endregion // Windows Form Designer generated code
    }

    #endregion // About Class
}
