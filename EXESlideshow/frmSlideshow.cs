/*
 * Plays the slides in a window. The constructor applies the window and timing settings, and Load
 * starts the music and the first slide. A slide timer then advances through the slides until the
 * end either closes the window or wraps back to the first. A second timer and a mouse click can
 * also close the window, and closing stops the slide timer and the music. The two static helpers
 * build small modal dialogs that run before the slideshow starts.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace EXESlideshow
{
    public class frmSlideshow : Form
    {
        private Project project;
        private int slideIndex = 0;
        private PictureBox picSlide;
        private Timer timSlide;
        private Timer timMaxViewTime;
        private SoundPlayer player;

        internal frmSlideshow(Project project)
        {
            this.project = project;
            InitializeComponent();

            Text = project.Get("WindowTitle");
            // BackgroundColor holds a Win32 COLORREF integer, not the R-G-B text that GetColor
            // reads.
            BackColor = ColorTranslator.FromWin32(int.Parse(project.Get("BackgroundColor")));
            if (project.IsTrue("ShowFullScreen"))
            {
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
            }
            // Seconds become milliseconds, e.g. 2.5 gives 2500; zero or less becomes 1 ms, because
            // a timer interval must be positive.
            timSlide.Interval = Math.Max(1, (int)(project.GetNumber("StayOnSlide") * 1000));
            string[] maxViewTime = project.GetProtected("MaxViewTime");
            if (maxViewTime != null)
            {
                // This limit counts from window creation, not per slide, e.g. 60 closes the show a
                // minute after the window is created.
                timMaxViewTime.Interval = Math.Max(1, (int)(double.Parse(maxViewTime[1], System.Globalization.CultureInfo.InvariantCulture) * 1000));
                timMaxViewTime.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            picSlide = new PictureBox();
            timSlide = new Timer();
            timMaxViewTime = new Timer();
            picSlide.Dock = DockStyle.Fill;
            picSlide.SizeMode = PictureBoxSizeMode.Zoom;
            picSlide.MouseClick += new MouseEventHandler(picSlide_MouseClick);
            timSlide.Tick += new EventHandler(timSlide_Tick);
            timMaxViewTime.Tick += new EventHandler(timMaxViewTime_Tick);
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(picSlide);
            Load += new EventHandler(frmSlideshow_Load);
            FormClosed += new FormClosedEventHandler(frmSlideshow_FormClosed);
        }

        private void frmSlideshow_Load(object sender, EventArgs e)
        {
            if (project.IsTrue("HideMouseCursor"))
                Cursor.Hide();
            if (project.MusicResource != null)
            {
                try
                {
                    player = new SoundPlayer(project.GetMusic());
                    if (project.IsTrue("BackgroundMusicLoop"))
                        player.PlayLooping();
                    else
                        player.Play();
                }
                catch
                {
                    // No sound device: the slides go on without music.
                }
            }
            ShowSlide();
        }

        private void ShowSlide()
        {
            // With no slides the timer never starts, so the window stays open until the user or
            // the view time limit closes it.
            if (project.SlideResources.Count == 0)
                return;
            picSlide.Image = project.GetSlide(slideIndex);
            // The timer only starts here, after the first slide is in place; later ticks leave it
            // running.
            timSlide.Enabled = true;
        }

        private void timSlide_Tick(object sender, EventArgs e)
        {
            slideIndex++;
            // Example: with 3 slides, the tick after index 2 reaches 3, which closes the window,
            // or wraps to 0 when LoopSlideshow is on.
            if (slideIndex >= project.SlideResources.Count)
            {
                if (!project.IsTrue("LoopSlideshow"))
                {
                    Close();
                    return;
                }
                slideIndex = 0;
            }
            ShowSlide();
        }

        private void timMaxViewTime_Tick(object sender, EventArgs e)
        {
            Close();
        }

        private void picSlide_MouseClick(object sender, MouseEventArgs e)
        {
            if (project.IsTrue("ExitMouse"))
                Close();
        }

        private void frmSlideshow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the player ends music that PlayLooping would otherwise keep repeating.
            timSlide.Enabled = false;
            if (player != null)
                player.Stop();
        }

        public static string AskForPassword(string title)
        {
            Form frm = new Form();
            TextBox txtPassword = new TextBox();
            Button btnOK = new Button();
            frm.Text = title;
            frm.ClientSize = new Size(300, 75);
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Controls.Add(new Label { Text = "Password :", Location = new Point(12, 15), AutoSize = true });
            txtPassword.Location = new Point(90, 12);
            txtPassword.Size = new Size(198, 20);
            txtPassword.UseSystemPasswordChar = true;
            btnOK.Text = "OK";
            btnOK.Location = new Point(213, 42);
            btnOK.DialogResult = DialogResult.OK;
            frm.Controls.Add(txtPassword);
            frm.Controls.Add(btnOK);
            frm.AcceptButton = btnOK;
            // Returns null for any close other than OK, which the caller treats as a wrong
            // password.
            return frm.ShowDialog() == DialogResult.OK ? txtPassword.Text : null;
        }

        public static void ShowSplashScreen(string text, Color textColor, Color backColor)
        {
            Form frm = new Form();
            Timer timClose = new Timer();
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ClientSize = new Size(400, 200);
            frm.BackColor = backColor;
            frm.Controls.Add(new Label { Text = text, ForeColor = textColor, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 16) });
            timClose.Interval = 3000;
            // The timer stops itself before closing, so the tick can't fire again on the closed
            // form.
            timClose.Tick += delegate { timClose.Stop(); frm.Close(); };
            timClose.Start();
            // Blocks the caller for about three seconds, until the timer closes the dialog.
            frm.ShowDialog();
        }
    }
}
