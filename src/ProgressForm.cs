/*
 * Holds two labelled progress bars: one for the file being shredded and one for the whole run. The
 * bars and labels are public, so the caller can set their values directly. The window has no
 * control box, taskbar entry, or minimise and maximise buttons, so it offers no title-bar button
 * to close it.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion

namespace WelraNex.ElsaTo
{
    #region Progress Class

    /// <summary>
    /// Shows the progress of the current file and of the whole shred run. MainForm drives it.
    /// </summary>
    public class ProgressForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public fields let the caller update the labels and bars without accessors.
        /// </summary>
        public System.Windows.Forms.Label labelCurrentFile;
        public System.Windows.Forms.ProgressBar progressBarFile;
        public System.Windows.Forms.Label labelTotalProgress;
        public System.Windows.Forms.ProgressBar progressBarMaster;
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public ProgressForm()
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
                // components is never assigned here, so this check keeps Dispose from failing on
                // null.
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
            this.labelCurrentFile = new System.Windows.Forms.Label();
            this.progressBarFile = new System.Windows.Forms.ProgressBar();
            this.labelTotalProgress = new System.Windows.Forms.Label();
            this.progressBarMaster = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelCurrentFile
            // 
            this.labelCurrentFile.Location = new System.Drawing.Point(8, 8);
            this.labelCurrentFile.Name = "labelCurrentFile";
            this.labelCurrentFile.Size = new System.Drawing.Size(376, 16);
            this.labelCurrentFile.TabIndex = 0;
            this.labelCurrentFile.Text = "Current file:";
            // 
            // progressBarFile
            // 
            this.progressBarFile.Location = new System.Drawing.Point(8, 28);
            this.progressBarFile.Name = "progressBarFile";
            this.progressBarFile.Size = new System.Drawing.Size(376, 20);
            this.progressBarFile.TabIndex = 1;
            // 
            // labelTotalProgress
            // 
            this.labelTotalProgress.Location = new System.Drawing.Point(8, 60);
            this.labelTotalProgress.Name = "labelTotalProgress";
            this.labelTotalProgress.Size = new System.Drawing.Size(376, 16);
            this.labelTotalProgress.TabIndex = 2;
            this.labelTotalProgress.Text = "Total progress:";
            // 
            // progressBarMaster
            // 
            this.progressBarMaster.Location = new System.Drawing.Point(8, 80);
            this.progressBarMaster.Name = "progressBarMaster";
            this.progressBarMaster.Size = new System.Drawing.Size(376, 20);
            this.progressBarMaster.TabIndex = 3;
            // 
            // ProgressForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(392, 110);
            this.ControlBox = false;
            this.Controls.Add(this.progressBarMaster);
            this.Controls.Add(this.labelTotalProgress);
            this.Controls.Add(this.progressBarFile);
            this.Controls.Add(this.labelCurrentFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Shredding...";
            this.ResumeLayout(false);
        }
        #endregion // Windows Form Designer generated code
    }

    #endregion // Progress Class
}
