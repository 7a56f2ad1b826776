using System;
using System.Windows.Forms;

namespace GoogleMap
{
    static class Program
    {
        /// <summary>
        /// Runs the main window, or tells the user that QuickTime is needed when its player can't
        /// be created.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form1 form;
            try
            {
                form = new Form1();
            }
            catch (NoQTException)
            {
                MessageBox.Show("QuickTime is needed to play the videos. Please install QuickTime.", "GeoVideo", MessageBoxButtons.OK);
                return;
            }
            Application.Run(form);
        }
    }
}
