using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    partial class frmMailMessage
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtFrom = new TextBox();
            this.label2 = new Label();
            this.txtTo = new TextBox();
            this.label3 = new Label();
            this.txtSubject = new TextBox();
            this.txtBody = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "From :";
            this.txtFrom.Location = new Point(80, 12);
            this.txtFrom.Size = new Size(328, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 45);
            this.label2.Text = "To :";
            this.txtTo.Location = new Point(80, 42);
            this.txtTo.Size = new Size(328, 20);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 75);
            this.label3.Text = "Subject :";
            this.txtSubject.Location = new Point(80, 72);
            this.txtSubject.Size = new Size(328, 20);
            this.txtBody.Location = new Point(12, 105);
            this.txtBody.Multiline = true;
            this.txtBody.ScrollBars = ScrollBars.Vertical;
            this.txtBody.Size = new Size(396, 150);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(246, 267);
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.Text = "OK";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(328, 267);
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // frmMailMessage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(420, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMailMessage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "E-mail Slideshow";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        public TextBox txtFrom;
        private Label label2;
        public TextBox txtTo;
        private Label label3;
        public TextBox txtSubject;
        public TextBox txtBody;
        private Button btnOK;
        private Button btnCancel;
    }
}
