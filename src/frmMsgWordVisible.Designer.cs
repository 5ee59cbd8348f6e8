using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    partial class frmMsgWordVisible
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.chkDontShow = new CheckBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Microsoft PowerPoint will be used during the conversion.";
            this.chkDontShow.AutoSize = true;
            this.chkDontShow.Location = new Point(12, 45);
            this.chkDontShow.Text = "Don't show this again";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(328, 75);
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmMsgWordVisible
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(420, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMsgWordVisible";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Convert to EXE";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkDontShow);
            this.Controls.Add(this.btnOK);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private CheckBox chkDontShow;
        private Button btnOK;
    }
}
