using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    partial class frmMultipleFiles
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtFiles = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Text = "Documents and folders, one on each line :";
            this.txtFiles.Location = new Point(12, 35);
            this.txtFiles.Multiline = true;
            this.txtFiles.ScrollBars = ScrollBars.Vertical;
            this.txtFiles.Size = new Size(476, 220);
            this.txtFiles.WordWrap = false;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(326, 267);
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.Text = "OK";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(408, 267);
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // frmMultipleFiles
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(500, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMultipleFiles";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Enter File List";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFiles);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        public TextBox txtFiles;
        private Button btnOK;
        private Button btnCancel;
    }
}
