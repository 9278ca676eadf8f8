/*
 * Builds one window around the converter control and runs its message loop on the database named
 * by the first argument. The session and the database stay open until the window closes, and then
 * both are disposed, the database first.
 */
using System;
using System.Windows.Forms;
using ASK.Notes;

namespace ASK.Notes2DekiwikiConverter {
    public static class Program {
        /// <summary>
        /// Opens the Notes database named on the command line and shows the converter on it.
        /// </summary>
        [STAThread]
        public static void Main(string[] args) {
            using (Session lSession = SessionFactory.GetSession()) {
                using (Database lDatabase = lSession.OpenDatabase(args[0])) {
                    ConverterUserControl lConverter = new ConverterUserControl();
                    Form lForm = new Form();
                    lForm.Text = "Notes to Dekiwiki converter";
                    // ClientSize is taken from the control before Dock is set to Fill, so the
                    // window opens at the control's initial size.
                    lForm.ClientSize = lConverter.Size;
                    lConverter.Dock = DockStyle.Fill;
                    lConverter.Database = lDatabase;
                    lForm.Controls.Add(lConverter);
                    Application.Run(lForm);
                }
            }
        }
    }
}
