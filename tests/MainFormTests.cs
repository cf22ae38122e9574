/*
 * Drives MainForm through its private handlers and controls by reflection, and closes each modal
 * box it shows from a timer. The tests then check the box captions, the progress window, the list
 * contents, the files on disk and the registry key. Each test gets its own MainForm, disposed
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WelraNex.ElsaTo.Tests
{
    public class MainFormTests : IDisposable
    {
        private const string Key = @"Software\VallaRia\Data Sweeper Pro";
        /// <summary>
        /// xUnit builds a new instance per test, so every test starts with a fresh form and an
        /// empty file list.
        /// </summary>
        private readonly MainForm form = new MainForm();

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void Shred_OverwritesEveryListedFile_WhileTheProgressWindowRuns()
        {
            string[] files = { Path.GetTempFileName(), Path.GetTempFileName() };
            // Each file gets six non-zero bytes, so reading back all zeros proves it was
            // overwritten.
            foreach (string file in files)
                File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4, 5, 6 });
            Dialogs.Field<ListBox>(form, "listBoxFilesToShred").Items.AddRange(files);
            int master = 0, masterMaximum = -1;

            // The inspect callback runs while the message box is up, which is the moment the
            // progress window is checked to be open with its master bar full.
            var captions = Dialogs.Close(() => Dialogs.Raise(form, "buttonShred_Click"), dialog =>
            {
                ProgressForm progress = Application.OpenForms.OfType<ProgressForm>().Single();
                master = progress.progressBarMaster.Value;
                masterMaximum = progress.progressBarMaster.Maximum;
            });

            Assert.Equal(new[] { "Data Sweeper Pro Message" }, captions);
            Assert.Equal(10, masterMaximum);
            Assert.Equal(masterMaximum, master);
            Assert.Empty(Application.OpenForms.OfType<ProgressForm>());
            foreach (string file in files)
            {
                Assert.Equal(new byte[6], File.ReadAllBytes(file));
                File.Delete(file);
            }
        }

        [Fact]
        public void Shred_WithAnEmptyList_ShowsAnErrorAndNoProgressWindow()
        {
            var captions = Dialogs.Close(() => Dialogs.Raise(form, "buttonShred_Click"));

            Assert.Equal(new[] { "ElsaTo Message" }, captions);
            Assert.Empty(Application.OpenForms.OfType<ProgressForm>());
        }

        [Fact]
        public void RemoveFiles_TakesTheSelectedFilesOff_AndWantsASelection()
        {
            ListBox list = Dialogs.Field<ListBox>(form, "listBoxFilesToShred");
            list.Items.AddRange(new object[] { "a", "b", "c" });

            // With nothing selected, the handler only shows an error. Selecting index 1, which is
            // item b, and removing again then leaves a and c.
            var captions = Dialogs.Close(() => Dialogs.Raise(form, "buttonRemoveFile_Click"));
            list.SelectedIndices.Add(1);
            Dialogs.Raise(form, "buttonRemoveFile_Click");

            Assert.Equal(new[] { "ElsaTo Message" }, captions);
            Assert.Equal(new object[] { "a", "c" }, list.Items.Cast<object>());
        }

        [Fact]
        public void Options_AreKeptInTheRegistry_AndSavedOnExitOnlyWhileRemembered()
        {
            // Passing false keeps the delete quiet when the key does not exist, so the test starts
            // from no stored settings.
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
            // Show raises Load, which reads the settings, before the Delete box is ticked and Exit
            // runs.
            form.Show();
            Dialogs.Field<CheckBox>(form, "checkBoxDeleteFile").Checked = true;
            Dialogs.Raise(form, "menuItemExit_Click");
            // Exit writes the values to Mono's registry file at once, not only when the process ends.
            Assert.Contains("name=\"Delete\"", File.ReadAllText(Path.Combine(Environment.GetFolderPath(
                Environment.SpecialFolder.UserProfile), ".mono/registry/CurrentUser/software/vallaria/data sweeper pro/values.xml")));

            var options = new OptionsForm();
            options.Show();
            Dialogs.Field<NumericUpDown>(options, "numericUpDownBufferSize").Value = 1024;
            Dialogs.Field<CheckBox>(options, "checkBoxRemember").Checked = false;
            // Remember is unchecked here, yet OK still writes BufferSize 1024 to the registry at
            // once.
            Dialogs.Field<Button>(options, "buttonOK").PerformClick();
            options.Dispose();
            // Resetting the static to 5120 means the 1024 seen after the restart can only have
            // come from the registry.
            Methods.bufferSize = 5120;

            using (var restarted = new MainForm())
            {
                restarted.Show();
                Assert.Equal(1024, Methods.bufferSize);
                Assert.True(Dialogs.Field<CheckBox>(restarted, "checkBoxDeleteFile").Checked);
                Dialogs.Field<CheckBox>(restarted, "checkBoxDeleteFile").Checked = false;
                // Remember is now off, so this close is expected not to save Delete as false; the
                // key below still holds True.
                restarted.Close();
            }
            RegistryKey key = Registry.CurrentUser.OpenSubKey(Key);
            Assert.Equal(1024, key.GetValue("BufferSize"));
            // Delete comes back as the text True and BufferSize as the int 1024, so each is
            // compared with its stored type.
            Assert.Equal("True", key.GetValue("Delete"));
            Methods.bufferSize = 5120;
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
        }

        [Fact]
        public void HelpAbout_ShowsTheAboutDialog()
        {
            var captions = Dialogs.Close(() => Dialogs.Raise(form, "menuItemAbout_Click"));

            Assert.Equal(new[] { "About" }, captions);
        }
    }
}
