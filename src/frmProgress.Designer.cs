using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    partial class frmProgress
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblOutputFile = new Label();
            this.lblJoinNumber = new Label();
            this.lblTime = new Label();
            this.progressBar1 = new ProgressBar();
            this.btnStop = new Button();
            this.timTime = new Timer(this.components);
            this.SuspendLayout();
            this.lblOutputFile.AutoSize = true;
            this.lblOutputFile.Location = new Point(12, 12);
            this.lblOutputFile.Text = "";
            this.lblJoinNumber.AutoSize = true;
            this.lblJoinNumber.Location = new Point(12, 35);
            this.lblJoinNumber.Text = "";
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new Point(300, 35);
            this.lblTime.Text = "00:00:00";
            this.progressBar1.Location = new Point(12, 60);
            this.progressBar1.Size = new Size(376, 23);
            this.btnStop.Location = new Point(308, 95);
            this.btnStop.Size = new Size(80, 23);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.timTime.Interval = 1000;
            this.timTime.Tick += new System.EventHandler(this.timTime_Tick);
            // 
            // frmProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 130);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
            this.Name = "frmProgress";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Converting...";
            this.Controls.Add(this.lblOutputFile);
            this.Controls.Add(this.lblJoinNumber);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnStop);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Label lblOutputFile;
        public Label lblJoinNumber;
        private Label lblTime;
        public ProgressBar progressBar1;
        private Button btnStop;
        public Timer timTime;
    }
}
