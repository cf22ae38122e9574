/*
 * Builds the main window for picking files and overwriting them, and wires its menus and buttons
 * to handlers. On load it reads the overwrite options from a per-user registry key, creating the
 * key when missing, and on close writes them back so they carry between runs. Shredding runs on
 * the UI thread: buttonShred_Click hands each listed path and the current options to
 * Methods.ShredFile, which advances the file and master bars of a ProgressForm. Methods' static
 * fields are shared state: Main sets debugMode, MainForm_Load sets bufferSize, and the shred
 * handler resets and then reports bytesWritten.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace WelraNex.ElsaTo
{
    #region Main Class

    /// <summary>
    /// The main form of the application
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelOperations;
        private System.Windows.Forms.Panel panelFiles;
        private System.Windows.Forms.Label labelFilesToShred;
        /// <summary>
        /// Holds full paths; it is sorted and allows extended multi-select, and the add handler
        /// keeps it free of duplicates.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxFilesToShred;
        private System.Windows.Forms.Button buttonAddFile;
        private System.Windows.Forms.Button buttonRemoveFile;
        private System.Windows.Forms.GroupBox groupBoxShredMethod;
        private System.Windows.Forms.RadioButton radioButtonRandom;
        private System.Windows.Forms.RadioButton radioButton0s;
        private System.Windows.Forms.GroupBox groupBoxAdditionalOptions;
        private System.Windows.Forms.CheckBox checkBoxDeleteFile;
        private System.Windows.Forms.CheckBox checkBoxKeepSize;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Number of overwrite passes per file, at least 1; read-only, so it changes only through
        /// its arrows, and its value also sets the ranges of both progress bars.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownTimes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonShred;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ContextMenu contextMenuListBox;
        private System.Windows.Forms.MenuItem menuItemAdd;
        private System.Windows.Forms.MenuItem menuItemRemove;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItemFile;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemOptions;
        private System.Windows.Forms.MenuItem menuItemHelp;
        private System.Windows.Forms.MenuItem menuItemSeparator;
        private System.Windows.Forms.MenuItem menuItemAbout;
        private System.Windows.Forms.MenuItem menuItemHomePage;
        private System.Windows.Forms.MenuItem menuItemForum;
	    private DMSoft.SkinCrafter skinCrafter1;
        private System.ComponentModel.IContainer components;

        #region Constructor

        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Call the update program
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            // Launching the update program is best effort: any failure, such as the executable not
            // being found, is swallowed so the form still opens.
            try {
                // With shell execute off, the file name is started directly as an executable
                // rather than handed to the shell.
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.FileName = "UpdateApp.exe";
                // Each of the three arguments is wrapped in quotes so values with spaces arrive as
                // single arguments; the joined text is also echoed to the console.
                string args = "\"" + "Data Sweeper Pro" + "\" ";
                args += "\"" + 138 + "\" ";
                args += "\"" + "2.9.0" + "\"";
                process.StartInfo.Arguments = args;
                Console.WriteLine(args);
                process.Start();
            } catch (Exception) {
            }
            // Disposing releases this process handle only; the update program keeps running.
            process.Dispose();
        }

        #endregion // Constructor (1 overloads)

        #region Destructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose call; then the components container,
            // which owns the main menu, is released before the base form cleans up.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panelOperations = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownTimes = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxShredMethod = new System.Windows.Forms.GroupBox();
            this.radioButton0s = new System.Windows.Forms.RadioButton();
            this.radioButtonRandom = new System.Windows.Forms.RadioButton();
            this.groupBoxAdditionalOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxKeepSize = new System.Windows.Forms.CheckBox();
            this.checkBoxDeleteFile = new System.Windows.Forms.CheckBox();
            this.panelFiles = new System.Windows.Forms.Panel();
            this.buttonShred = new System.Windows.Forms.Button();
            this.buttonRemoveFile = new System.Windows.Forms.Button();
            this.buttonAddFile = new System.Windows.Forms.Button();
            this.listBoxFilesToShred = new System.Windows.Forms.ListBox();
            this.contextMenuListBox = new System.Windows.Forms.ContextMenu();
            this.menuItemAdd = new System.Windows.Forms.MenuItem();
            this.menuItemRemove = new System.Windows.Forms.MenuItem();
            this.labelFilesToShred = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemOptions = new System.Windows.Forms.MenuItem();
            this.menuItemSeparator = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.menuItemHomePage = new System.Windows.Forms.MenuItem();
            this.menuItemForum = new System.Windows.Forms.MenuItem();
            this.skinCrafter1 = new DMSoft.SkinCrafter();
            this.panelOperations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimes)).BeginInit();
            this.groupBoxShredMethod.SuspendLayout();
            this.groupBoxAdditionalOptions.SuspendLayout();
            this.panelFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOperations
            // 
            this.panelOperations.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOperations.Controls.Add(this.label2);
            this.panelOperations.Controls.Add(this.numericUpDownTimes);
            this.panelOperations.Controls.Add(this.label1);
            this.panelOperations.Controls.Add(this.groupBoxShredMethod);
            this.panelOperations.Controls.Add(this.groupBoxAdditionalOptions);
            this.panelOperations.Location = new System.Drawing.Point(384, 8);
            this.panelOperations.Name = "panelOperations";
            this.panelOperations.Size = new System.Drawing.Size(258, 232);
            this.panelOperations.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(128, 202);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "time(s)";
            // 
            // numericUpDownTimes
            // 
            this.numericUpDownTimes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.numericUpDownTimes.Location = new System.Drawing.Point(80, 200);
            this.numericUpDownTimes.Minimum = new System.Decimal(new int[] {
																			   1,
																			   0,
																			   0,
																			   0});
            this.numericUpDownTimes.Name = "numericUpDownTimes";
            this.numericUpDownTimes.ReadOnly = true;
            this.numericUpDownTimes.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownTimes.TabIndex = 3;
            this.numericUpDownTimes.Value = new System.Decimal(new int[] {
																			 5,
																			 0,
																			 0,
																			 0});
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 202);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Overwite ";
            // 
            // groupBoxShredMethod
            // 
            this.groupBoxShredMethod.Controls.Add(this.radioButton0s);
            this.groupBoxShredMethod.Controls.Add(this.radioButtonRandom);
            this.groupBoxShredMethod.Location = new System.Drawing.Point(16, 16);
            this.groupBoxShredMethod.Name = "groupBoxShredMethod";
            this.groupBoxShredMethod.Size = new System.Drawing.Size(219, 80);
            this.groupBoxShredMethod.TabIndex = 0;
            this.groupBoxShredMethod.TabStop = false;
            this.groupBoxShredMethod.Text = "Shred Method";
            // 
            // radioButton0s
            // 
            this.radioButton0s.Checked = true;
            this.radioButton0s.Location = new System.Drawing.Point(24, 48);
            this.radioButton0s.Name = "radioButton0s";
            this.radioButton0s.Size = new System.Drawing.Size(168, 24);
            this.radioButton0s.TabIndex = 1;
            this.radioButton0s.TabStop = true;
            this.radioButton0s.Text = "Overwrite with &0\'s (faster)";
            // 
            // radioButtonRandom
            // 
            this.radioButtonRandom.Location = new System.Drawing.Point(24, 24);
            this.radioButtonRandom.Name = "radioButtonRandom";
            this.radioButtonRandom.Size = new System.Drawing.Size(183, 24);
            this.radioButtonRandom.TabIndex = 0;
            this.radioButtonRandom.Text = "Overwrite with random &characters";
            // 
            // groupBoxAdditionalOptions
            // 
            this.groupBoxAdditionalOptions.Controls.Add(this.checkBoxKeepSize);
            this.groupBoxAdditionalOptions.Controls.Add(this.checkBoxDeleteFile);
            this.groupBoxAdditionalOptions.Location = new System.Drawing.Point(16, 112);
            this.groupBoxAdditionalOptions.Name = "groupBoxAdditionalOptions";
            this.groupBoxAdditionalOptions.Size = new System.Drawing.Size(219, 80);
            this.groupBoxAdditionalOptions.TabIndex = 1;
            this.groupBoxAdditionalOptions.TabStop = false;
            this.groupBoxAdditionalOptions.Text = "Additional Options";
            // 
            // checkBoxKeepSize
            // 
            this.checkBoxKeepSize.Checked = true;
            this.checkBoxKeepSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxKeepSize.Location = new System.Drawing.Point(24, 48);
            this.checkBoxKeepSize.Name = "checkBoxKeepSize";
            this.checkBoxKeepSize.Size = new System.Drawing.Size(188, 24);
            this.checkBoxKeepSize.TabIndex = 1;
            this.checkBoxKeepSize.Text = "&Keep current file size";
            // 
            // checkBoxDeleteFile
            // 
            this.checkBoxDeleteFile.Location = new System.Drawing.Point(24, 24);
            this.checkBoxDeleteFile.Name = "checkBoxDeleteFile";
            this.checkBoxDeleteFile.Size = new System.Drawing.Size(187, 24);
            this.checkBoxDeleteFile.TabIndex = 0;
            this.checkBoxDeleteFile.Text = "&Delete file after overwriting";
            // 
            // panelFiles
            // 
            this.panelFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFiles.Controls.Add(this.buttonShred);
            this.panelFiles.Controls.Add(this.buttonRemoveFile);
            this.panelFiles.Controls.Add(this.buttonAddFile);
            this.panelFiles.Controls.Add(this.listBoxFilesToShred);
            this.panelFiles.Controls.Add(this.labelFilesToShred);
            this.panelFiles.Location = new System.Drawing.Point(8, 8);
            this.panelFiles.Name = "panelFiles";
            this.panelFiles.Size = new System.Drawing.Size(360, 232);
            this.panelFiles.TabIndex = 1;
            // 
            // buttonShred
            // 
            this.buttonShred.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonShred.Location = new System.Drawing.Point(8, 192);
            this.buttonShred.Name = "buttonShred";
            this.buttonShred.Size = new System.Drawing.Size(88, 23);
            this.buttonShred.TabIndex = 4;
            this.buttonShred.Text = "&Shred!";
            this.buttonShred.Click += new System.EventHandler(this.buttonShred_Click);
            // 
            // buttonRemoveFile
            // 
            this.buttonRemoveFile.Location = new System.Drawing.Point(8, 88);
            this.buttonRemoveFile.Name = "buttonRemoveFile";
            this.buttonRemoveFile.Size = new System.Drawing.Size(88, 23);
            this.buttonRemoveFile.TabIndex = 3;
            this.buttonRemoveFile.Text = "&Remove Files";
            this.buttonRemoveFile.Click += new System.EventHandler(this.buttonRemoveFile_Click);
            // 
            // buttonAddFile
            // 
            this.buttonAddFile.Location = new System.Drawing.Point(8, 48);
            this.buttonAddFile.Name = "buttonAddFile";
            this.buttonAddFile.Size = new System.Drawing.Size(88, 23);
            this.buttonAddFile.TabIndex = 2;
            this.buttonAddFile.Text = "&Add Files";
            this.buttonAddFile.Click += new System.EventHandler(this.buttonAddFile_Click);
            // 
            // listBoxFilesToShred
            // 
            this.listBoxFilesToShred.ContextMenu = this.contextMenuListBox;
            this.listBoxFilesToShred.HorizontalScrollbar = true;
            this.listBoxFilesToShred.Location = new System.Drawing.Point(104, 8);
            this.listBoxFilesToShred.Name = "listBoxFilesToShred";
            this.listBoxFilesToShred.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxFilesToShred.Size = new System.Drawing.Size(248, 212);
            this.listBoxFilesToShred.Sorted = true;
            this.listBoxFilesToShred.TabIndex = 1;
            // 
            // contextMenuListBox
            // 
            this.contextMenuListBox.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                               this.menuItemAdd,
                                                                                               this.menuItemRemove});
            // 
            // menuItemAdd
            // 
            this.menuItemAdd.Index = 0;
            this.menuItemAdd.Shortcut = System.Windows.Forms.Shortcut.Ins;
            this.menuItemAdd.Text = "&Add files";
            this.menuItemAdd.Click += new System.EventHandler(this.buttonAddFile_Click);
            // 
            // menuItemRemove
            // 
            this.menuItemRemove.Index = 1;
            this.menuItemRemove.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.menuItemRemove.Text = "&Remove files";
            this.menuItemRemove.Click += new System.EventHandler(this.buttonRemoveFile_Click);
            // 
            // labelFilesToShred
            // 
            this.labelFilesToShred.Location = new System.Drawing.Point(16, 8);
            this.labelFilesToShred.Name = "labelFilesToShred";
            this.labelFilesToShred.Size = new System.Drawing.Size(80, 16);
            this.labelFilesToShred.TabIndex = 0;
            this.labelFilesToShred.Text = "Files to Shred:";
            // 
            // openFileDialog
            // 
            this.openFileDialog.AddExtension = false;
            this.openFileDialog.Filter = "All files|*.*";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.Title = "Choose files to shred";
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItemFile,
                                                                                      this.menuItemHelp});
            // 
            // menuItemFile
            // 
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItemOptions,
                                                                                      this.menuItemSeparator,
                                                                                      this.menuItemExit});
            this.menuItemFile.Text = "&File";
            // 
            // menuItemOptions
            // 
            this.menuItemOptions.Index = 0;
            this.menuItemOptions.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.menuItemOptions.Text = "&Options";
            this.menuItemOptions.Click += new System.EventHandler(this.menuItemOptions_Click);
            // 
            // menuItemSeparator
            // 
            this.menuItemSeparator.Index = 1;
            this.menuItemSeparator.Text = "-";
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 2;
            this.menuItemExit.Text = "E&xit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Index = 1;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItemAbout,
                                                                                      this.menuItemHomePage,
                                                                                      this.menuItemForum});
            this.menuItemHelp.Text = "&Help";
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Index = 0;
            this.menuItemAbout.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.menuItemAbout.Text = "&About";
            this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
            // 
            // menuItemHomePage
            // 
            this.menuItemHomePage.Index = 1;
            this.menuItemHomePage.Text = "HomePage";
            this.menuItemHomePage.Click += new System.EventHandler(this.menuItemHomePage_Click);
            // 
            // menuItemForum
            // 
            this.menuItemForum.Index = 2;
            this.menuItemForum.Text = "Forum";
            this.menuItemForum.Click += new System.EventHandler(this.menuItemForum_Click);
            // 
            // skinCrafter1
            // 
            this.skinCrafter1.Company = "Belravik Software Inc";
            this.skinCrafter1.Email = "licensee@vendor.example";
            this.skinCrafter1.InitializeDecoration = true;
            this.skinCrafter1.LicenKey = "YOUR-SKINCRAFTER-LICENSE-KEY";
            this.skinCrafter1.RegName = "Belravik Software Inc";
            this.skinCrafter1.SkinFile = "Skin.skf";
            // 
            // MainForm
            // 
            this.AcceptButton = this.buttonShred;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(650, 247);
            this.Controls.Add(this.panelFiles);
            this.Controls.Add(this.panelOperations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "Data Sweeper Pro";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.panelOperations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimes)).EndInit();
            this.groupBoxShredMethod.ResumeLayout(false);
            this.groupBoxAdditionalOptions.ResumeLayout(false);
            this.panelFiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion // Windows Form Designer generated code

        #region Entry point

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            foreach(string parameter in args) 
            {
                // Flags are compared after upper-casing, so -d, -D, -debug and -DEBUG all switch
                // on debug mode; other arguments are ignored. It is set before the form exists, so
                // the shred handler sees it later.
                if(parameter.ToUpper() == "-DEBUG" || parameter.ToUpper() == "-D") 
                {
                    Methods.debugMode = true;
                }
            }
            // Runs the message loop until the main form closes.
            Application.Run(new MainForm());
        }

        #endregion // Entry point

        #region Events

        #region Files management

        /// <summary>
        /// Add one or more files to the shred list
        /// </summary>
        private void buttonAddFile_Click(object sender, System.EventArgs e)
        {
            // Only an OK result adds anything; the dialog allows several files at once.
            if(openFileDialog.ShowDialog() == DialogResult.OK)
            {
                for(int i = 0; i < openFileDialog.FileNames.Length; i++)
                {
                    // Paths already listed are skipped, so picking the same file twice still shows
                    // one entry; the sorted list places each new path in order.
                    if(!listBoxFilesToShred.Items.Contains(openFileDialog.FileNames[i]))
                    {
                        listBoxFilesToShred.Items.Add(openFileDialog.FileNames[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Removes one or more files from the shred list
        /// </summary>
        private void buttonRemoveFile_Click(object sender, System.EventArgs e)
        {
            if(listBoxFilesToShred.SelectedItems.Count == 0)
            {
                Methods.ShowError("No files selected!");
                return;
            }

            // Removing an item also drops it from SelectedItems, so taking element 0 until the
            // selection is empty removes every selected entry without enumerating a collection
            // that changes underneath; with rows 2 and 5 selected, the first pass removes row 2,
            // the second the former row 5.
            while(listBoxFilesToShred.SelectedItems.Count != 0)
            {
                listBoxFilesToShred.Items.Remove(listBoxFilesToShred.SelectedItems[0]);
            }
        }

        #endregion // Files management
        
        #region Client form actions

        /// <summary>
        /// Shreds all files in list
        /// </summary>
        private void buttonShred_Click(object sender, System.EventArgs e)
        {
            if(listBoxFilesToShred.Items.Count == 0)
            {
                Methods.ShowError("No files to shred");
                return;
            }
            
            // Shred and update the two progress bars
            ProgressForm formProgress = new ProgressForm();
            
            formProgress.progressBarFile.Minimum = 0;
            // The file bar counts passes for one file: with 5 passes its range is 0 to 5.
            formProgress.progressBarFile.Maximum = (int) numericUpDownTimes.Value;
            
            formProgress.progressBarMaster.Minimum = 0;
            // The master bar counts passes over all files: 3 files at 5 passes give 0 to 15.
            // ShredFile adds 1 to both bars after each pass, or the whole pass count at once when
            // a file cannot be opened, so the master bar ends at its maximum.
            formProgress.progressBarMaster.Maximum = (int) numericUpDownTimes.Value * listBoxFilesToShred.Items.Count;
            
            formProgress.Show();
            // bytesWritten is a static total that ShredFile adds to, so it is reset here to count
            // only this run, and the start time is taken for the debug report.
            Methods.bytesWritten = 0;
            DateTime now = DateTime.Now;
			
            foreach(string file in listBoxFilesToShred.Items) 
            {
                formProgress.labelCurrentFile.Text = "Current file: " + file;
                // The loop runs on the UI thread without pumping messages, so Update forces the
                // labels to repaint now instead of after all files are done.
                formProgress.labelCurrentFile.Update();
                formProgress.labelTotalProgress.Update();
                // Resetting to 0 lets each file's passes fill the file bar from the start.
                formProgress.progressBarFile.Value = 0;
                Methods.ShredFile(file,
                    (int)numericUpDownTimes.Value,
                    radioButtonRandom.Checked,
                    checkBoxKeepSize.Checked,
                    checkBoxDeleteFile.Checked,
                    formProgress.progressBarFile,
                    formProgress.progressBarMaster);
            }
			TimeSpan difference = DateTime.Now - now;
			
			MessageBox.Show("Shredding complete", "Data Sweeper Pro Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // In debug mode a second box reports the bytes counted this run, the elapsed time and
            // the buffer size; a 10,000-byte file kept at its size and written 5 times adds
            // 50,000.
            if(Methods.debugMode) 
            {
                MessageBox.Show(Form.ActiveForm, Methods.bytesWritten.ToString() + " bytes written in " + difference.ToString() + "\nBuffer size: " +  Methods.bufferSize.ToString(), "Data Sweeper Pro Debug Message");
            }
            
            // The progress form stays visible until the message boxes are dismissed.
            formProgress.Close();
        }

        /// <summary>
        /// Saves the settings
        /// </summary>
        private void MainForm_Closed(object sender, System.EventArgs e)
        {
            // Save keys to HKCU/Software/VallaRia/Data Sweeper Pro
            RegistryKey HKCU;
            HKCU = Registry.CurrentUser;
            HKCU = HKCU.OpenSubKey(@"Software\VallaRia\Data Sweeper Pro", true);
            
            // Options are saved only when the Remember value is true or absent, since the default
            // passed here is true.
            if(Convert.ToBoolean(HKCU.GetValue("Remember", true)))
            {
                HKCU.SetValue("RandomChars", radioButtonRandom.Checked);
                HKCU.SetValue("Delete", checkBoxDeleteFile.Checked);
                HKCU.SetValue("KeepSize", checkBoxKeepSize.Checked);
                // SetValue stores bools and this decimal as their text, which is why MainForm_Load
                // reads them back through Convert rather than casts.
                HKCU.SetValue("Times", numericUpDownTimes.Value);
                HKCU.SetValue("Remember", true);
            }
            // Closing the key writes the saved values out and releases its handle.
            HKCU.Close();
        }

        /// <summary>
        /// Loads some settings
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Load settings from HKCU/Software/VallaRia/Data Sweeper Pro
            RegistryKey HKCU;
            HKCU = Registry.CurrentUser;
            // The key is created when missing, so later reads and the save in MainForm_Closed find
            // it. The key is opened once, and that handle is closed after the reads.
            RegistryKey settings = HKCU.OpenSubKey(@"software\VallaRia\Data Sweeper Pro", true);
            if(settings == null)
            {
                HKCU = HKCU.CreateSubKey(@"software\VallaRia\Data Sweeper Pro");
            }
            else
            {
                HKCU = settings;
            }
            // This value is cast, not converted, so it is expected to be stored as an integer;
            // when absent, 5120 bytes is used. ShredFile writes each pass in chunks of this size.
            Methods.bufferSize = (int) HKCU.GetValue("BufferSize", 5120 );
            checkBoxKeepSize.Checked = Convert.ToBoolean(HKCU.GetValue("KeepSize", true));
            checkBoxDeleteFile.Checked = Convert.ToBoolean(HKCU.GetValue("Delete", false));
            // Defaults apply to missing values: keep size on, delete off, 5 passes, and zeros as
            // the method.
            numericUpDownTimes.Value = Convert.ToInt32(HKCU.GetValue("Times", 5));
            if(Convert.ToBoolean(HKCU.GetValue("RandomChars", false))) 
            {
                radioButtonRandom.Checked = true;
            } 
            else 
            {
                radioButton0s.Checked = true;
            }
            HKCU.Close();
        }

        #endregion // Client form actions
        #region Misc. events
        /// <summary>
        /// Launch options dialog
        /// </summary>
        private void menuItemOptions_Click(object sender, System.EventArgs e)
        {
            // Shown modally with the active form as owner, so the main window is blocked until the
            // dialog closes.
            OptionsForm of = new OptionsForm();
            of.ShowDialog(Form.ActiveForm);
        }

        /// <summary>
        /// Launch about dialog
        /// </summary>
        private void menuItemAbout_Click(object sender, System.EventArgs e)
        {
            AboutForm af = new AboutForm();
            af.ShowDialog(Form.ActiveForm);
        }

        /// <summary>
        /// Close the application
        /// </summary>
        private void menuItemExit_Click(object sender, System.EventArgs e)
        {
            // Closing raises Closed, so leaving through this item also saves the options.
            Close();
        }

        /// <summary>
        /// Launch homepage
        /// </summary>
        private void menuItemHomePage_Click(object sender, System.EventArgs e)
        {
            // Process.Start with a web address hands it to the shell, which opens it in the
            // default browser.
            System.Diagnostics.Process.Start("http://www.shredder-home.example/content+index.id+26.htm");
        }

        /// <summary>
        /// Launch the forum
        /// </summary>
        private void menuItemForum_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.shredder-home.example/newbb+index.cat+2.htm");
        }
        #endregion // Misc. events

        #endregion // Events

    }

    #endregion // Main Class
}
