/*
 * Starts the packaged slideshow through a fixed order of gates: the project's restrictions, then
 * an optional password, then an optional splash screen and start message. After the slideshow
 * window closes, it can show an optional exit message. A refusal or a wrong password ends the
 * program before the slideshow window opens.
 */
using System;
using System.Windows.Forms;
using ConvertPowerpointToEXE4dots;

namespace EXESlideshow
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Project project = new Project();
            // Restrictions are checked first, so a refused slideshow shows only its reason and
            // never asks for a password.
            string refusal = project.CheckRestrictions();
            if (refusal != null)
            {
                MessageBox.Show(refusal, project.Get("WindowTitle"));
                return;
            }

            if (project.IsTrue("AskForPassword"))
            {
                string password = frmSlideshow.AskForPassword(project.Get("WindowTitle"));
                // A cancelled dialog gives null, which never equals the decrypted string, so
                // cancelling exits just as a wrong password does.
                if (password != EncryptHelper.DecryptString(project.Get("AskForPasswordValue"), "SETTINGS_ENCRYPTION_KEY"))
                    return;
            }

            if (project.IsTrue("HasSplashScreen"))
                frmSlideshow.ShowSplashScreen(project.Get("SplashScreenText"), project.GetColor("SplashScreenTextColor"), project.GetColor("SplashScreenBackColor"));

            if (project.Get("MessageOnStart") != "")
                MessageBox.Show(project.Get("MessageOnStart"), project.Get("WindowTitle"));

            Application.Run(new frmSlideshow(project));

            if (project.Get("MessageOnExit") != "")
                MessageBox.Show(project.Get("MessageOnExit"), project.Get("WindowTitle"));
        }
    }
}
