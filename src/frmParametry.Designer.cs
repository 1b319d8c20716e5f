namespace SprzedazWgAsortymentuExt
{
    partial class frmParametry
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckedListBox myCheckListBox;
        private System.Windows.Forms.Button cmdGora;
        private System.Windows.Forms.Button cmdDol;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose.

        private void InitializeComponent()
        {
            this.myCheckListBox = new System.Windows.Forms.CheckedListBox();
            this.cmdGora = new System.Windows.Forms.Button();
            this.cmdDol = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // myCheckListBox
            // 
            this.myCheckListBox.CheckOnClick = true;
            this.myCheckListBox.DisplayMember = "Name";
            this.myCheckListBox.FormattingEnabled = true;
            this.myCheckListBox.Location = new System.Drawing.Point(12, 12);
            this.myCheckListBox.Name = "myCheckListBox";
            this.myCheckListBox.Size = new System.Drawing.Size(240, 214);
            this.myCheckListBox.TabIndex = 0;
            // 
            // cmdGora
            // 
            this.cmdGora.Location = new System.Drawing.Point(258, 12);
            this.cmdGora.Name = "cmdGora";
            this.cmdGora.Size = new System.Drawing.Size(76, 26);
            this.cmdGora.TabIndex = 1;
            this.cmdGora.Text = "W górę";
            this.cmdGora.UseVisualStyleBackColor = true;
            this.cmdGora.Click += new System.EventHandler(this.CmdGoraClick);
            // 
            // cmdDol
            // 
            this.cmdDol.Location = new System.Drawing.Point(258, 44);
            this.cmdDol.Name = "cmdDol";
            this.cmdDol.Size = new System.Drawing.Size(76, 26);
            this.cmdDol.TabIndex = 2;
            this.cmdDol.Text = "W dół";
            this.cmdDol.UseVisualStyleBackColor = true;
            this.cmdDol.Click += new System.EventHandler(this.CmdDolClick);
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(176, 240);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(76, 26);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.CmdOkClick);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(258, 240);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(76, 26);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // frmParametry
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(344, 276);
            this.Controls.Add(this.myCheckListBox);
            this.Controls.Add(this.cmdGora);
            this.Controls.Add(this.cmdDol);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParametry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry";
            this.Load += new System.EventHandler(this.FrmParametryLoad);
            this.ResumeLayout(false);
        } // InitializeComponent.
    }
}
