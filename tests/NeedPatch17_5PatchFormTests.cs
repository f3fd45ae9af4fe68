/*
 * Tests the patch dialog three ways: starting it through the assembly's entry point, showing it
 * under different registry language values, and clicking its next button. ShowWithLanguage resets
 * the language key and captures console output around each showing. The working folder is changed
 * only inside a try whose finally puts it back.
 */
namespace UpdateForPS17_6.Tests {
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Xunit;

    // One class, so the tests run one after another: they share the registry and the working folder.
    public class NeedPatch17_5PatchFormTests {
        // Sets or deletes the language value, shows the form as the program does (Load runs
        // ChangeLanguage) and returns its button, title and label with what went to the console.
        static String[] ShowWithLanguage(Object language) {
            // Passing false means a missing key raises nothing, and deleting first stops a value
            // from an earlier call from leaking into this one.
            Registry.LocalMachine.DeleteSubKeyTree(NeedPatch17_5PatchForm.languageKey, false);
            if (language != null) {
                // SetValue infers the registry kind from the object, so the int 1031 is stored as
                // a DWORD and the string "1031" as a string value.
                Registry.LocalMachine.CreateSubKey(NeedPatch17_5PatchForm.languageKey).SetValue("Language ID", language);
            }
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try {
                using (NeedPatch17_5PatchForm form = new NeedPatch17_5PatchForm()) {
                    // Show returns at once rather than blocking as ShowDialog does, and Load has
                    // already run by the time the texts are read.
                    form.Show();
                    // The console text is read here, before Dispose; a control name missing from
                    // Controls would give null and throw.
                    return new String[] { form.Controls["btn_next"].Text, form.Text, form.Controls["lbl_warning"].Text, output.ToString() };
                }
            } finally {
                // Restoring in finally keeps later tests writing to the real console even when the
                // form throws.
                Console.SetOut(console);
            }
        }

        [Fact]
        public void StartOpensTheDialogModally() {
            Form shown = null;
            bool modal = false;
            EventHandler close = null;
            close = (sender, e) => {
                // The handler removes itself first so it runs only once; by the first Idle, Main's
                // modal loop is running, so OpenForms[0] is the dialog.
                Application.Idle -= close;
                shown = Application.OpenForms[0];
                // Modal is read before Close, since closing ends the modal loop.
                modal = shown.Modal;
                shown.Close();
            };
            Application.Idle += close;
            // Invoking Main blocks this thread until the Idle handler closes the dialog.
            typeof(NeedPatch17_5PatchForm).Assembly.EntryPoint.Invoke(null, null);
            Assert.IsType<NeedPatch17_5PatchForm>(shown);
            Assert.True(modal);
        }

        [Fact]
        public void LanguageIdPicksTheTexts() {
            String[] german = ShowWithLanguage(1031);
            Assert.Equal("&Weiter", german[0]);
            Assert.Contains("17.5 erforderlich", german[1]);
            Assert.Contains("Klicken Sie auf „Weiter“", german[2]);

            String[] other = ShowWithLanguage(2052);
            Assert.Equal("&Next", other[0]);
            Assert.Contains("update is required to install", other[2]);
        }

        [Fact]
        public void UnreadableLanguageKeepsTheDesignerTextAndWritesTheError() {
            // Both a string value and a missing value must leave the English texts and log an
            // exception.
            foreach (Object language in new Object[] { "1031", null }) {
                String[] texts = ShowWithLanguage(language);
                Assert.Equal("&Next", texts[0]);
                Assert.Contains("patch is required to install", texts[2]);
                Assert.Contains("Exception", texts[3]);
            }
        }

        // Debian's Mono 6.8 does not hand an address to the browser: Process.Start runs it as a
        // program at that path relative to the working folder, so a script written there stands in.
        [Fact]
        public void NextOpensTheDownloadAndAnswersYes() {
            // A random folder keeps separate runs apart.
            String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            String browser = Path.Combine(folder, "https:/downloads.example/SupportFiles/Patch_17_5_0.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(browser));
            File.WriteAllText(browser, "#!/bin/sh\ntouch opened\n");
            // UseShellExecute false runs chmod directly, and WaitForExit ensures the script is
            // executable before the click.
            Process.Start(new ProcessStartInfo("chmod", "+x \"" + browser + "\"") { UseShellExecute = false }).WaitForExit();
            String before = Environment.CurrentDirectory;
            // The script's relative "opened" file is created in this inherited working folder.
            Environment.CurrentDirectory = folder;
            try {
                using (NeedPatch17_5PatchForm form = new NeedPatch17_5PatchForm()) {
                    form.Show();
                    ((Button)form.Controls["btn_next"]).PerformClick();
                    Assert.Equal(DialogResult.Yes, form.DialogResult);
                }
                String opened = Path.Combine(folder, "opened");
                // The click starts a separate process, so this polls for up to about five seconds
                // (50 × 100 ms).
                for (int i = 0; i < 50 && !File.Exists(opened); i++) {
                    Thread.Sleep(100);
                }
                Assert.True(File.Exists(opened));
            } finally {
                Environment.CurrentDirectory = before;
            }
        }
    }
}
