using System;
using System.Windows.Forms;

namespace FieldCalc01 {

    static class Program {

        /// <summary>
        /// The main entry point: opens the main window.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
