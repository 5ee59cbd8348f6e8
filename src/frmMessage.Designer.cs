using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    partial class frmMessage
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new Label();
            this.txtMsg = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new Point(12, 12);
            this.lblMsg.Text = "";
            this.txtMsg.Location = new Point(12, 35);
            this.txtMsg.Multiline = true;
            this.txtMsg.ScrollBars = ScrollBars.Vertical;
            this.txtMsg.Size = new Size(476, 220);
            this.txtMsg.ReadOnly = true;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(408, 267);
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.Text = "OK";
            // 
            // frmMessage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(500, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Message";
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.btnOK);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Label lblMsg;
        public TextBox txtMsg;
        private Button btnOK;
    }
}
