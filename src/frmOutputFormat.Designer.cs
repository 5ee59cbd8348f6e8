using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    partial class frmOutputFormat
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdEXE = new RadioButton();
            this.rdZIP = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.rdEXE.AutoSize = true;
            this.rdEXE.Location = new Point(12, 12);
            this.rdEXE.Text = "EXE Slideshow";
            this.rdZIP.AutoSize = true;
            this.rdZIP.Location = new Point(12, 40);
            this.rdZIP.Text = "ZIP Package holding the EXE";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(126, 80);
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(208, 80);
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // frmOutputFormat
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOutputFormat";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Output Format";
            this.Controls.Add(this.rdEXE);
            this.Controls.Add(this.rdZIP);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Load += new System.EventHandler(this.frmOutputFormat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RadioButton rdEXE;
        private RadioButton rdZIP;
        private Button btnOK;
        private Button btnCancel;
    }
}
