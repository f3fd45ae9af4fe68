/*
 * Starts the program by showing the patch form as a modal dialog with visual styles enabled.
 */
namespace UpdateForPS17_6 {
    using System;
    using System.Windows.Forms;

    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            new NeedPatch17_5PatchForm().ShowDialog();
        }
    }
}
