namespace SprzedazWgAsortymentuExt
{
    partial class frmTypDok
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.LinkLabel linkOdznacz;
        private System.Windows.Forms.LinkLabel linkZaznacz;
        private System.Windows.Forms.CheckedListBox myCheckListBox;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.myCheckListBox = new System.Windows.Forms.CheckedListBox();
            this.linkZaznacz = new System.Windows.Forms.LinkLabel();
            this.linkOdznacz = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(258, 362);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(76, 26);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(176, 362);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(76, 26);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.CmdOkClick);
            // 
            // myCheckListBox
            // 
            this.myCheckListBox.CheckOnClick = true;
            this.myCheckListBox.FormattingEnabled = true;
            this.myCheckListBox.Items.AddRange(new object[] {
            "Faktura VAT sprzedaży",
            "Faktura sprzedaży detaliczna",
            "Faktura sprzedaży zaliczkowa",
            "Faktura sprzedaży zbiorcza",
            "Rachunek sprzedaży",
            "Korekta faktury VAT sprzedaży",
            "Korekta faktury sprzedaży do nieistniejącego",
            "Paragon",
            "Paragon imienny",
            "Paragon fiskalny",
            "Paragon odebrany z kasy",
            "Zwrot ze sprzedaży detalicznej",
            "Zwrot do nieistniejącego"});
            this.myCheckListBox.Location = new System.Drawing.Point(12, 12);
            this.myCheckListBox.Name = "myCheckListBox";
            this.myCheckListBox.Size = new System.Drawing.Size(322, 304);
            this.myCheckListBox.TabIndex = 0;
            // 
            // linkZaznacz
            // 
            this.linkZaznacz.AutoSize = true;
            this.linkZaznacz.LinkColor = System.Drawing.Color.Black;
            this.linkZaznacz.Location = new System.Drawing.Point(12, 333);
            this.linkZaznacz.Name = "linkZaznacz";
            this.linkZaznacz.Size = new System.Drawing.Size(96, 13);
            this.linkZaznacz.TabIndex = 1;
            this.linkZaznacz.TabStop = true;
            this.linkZaznacz.Text = "Zaznacz wszystkie";
            this.linkZaznacz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkZaznaczLinkClicked);
            // 
            // linkOdznacz
            // 
            this.linkOdznacz.AutoSize = true;
            this.linkOdznacz.LinkColor = System.Drawing.Color.Black;
            this.linkOdznacz.Location = new System.Drawing.Point(141, 333);
            this.linkOdznacz.Name = "linkOdznacz";
            this.linkOdznacz.Size = new System.Drawing.Size(97, 13);
            this.linkOdznacz.TabIndex = 2;
            this.linkOdznacz.TabStop = true;
            this.linkOdznacz.Text = "Odznacz wszystkie";
            this.linkOdznacz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkOdznaczLinkClicked);
            // 
            // frmTypDok
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(344, 395);
            this.Controls.Add(this.linkOdznacz);
            this.Controls.Add(this.linkZaznacz);
            this.Controls.Add(this.myCheckListBox);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTypDok";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Typ dokumentu";
            this.Load += new System.EventHandler(this.FrmTypDokLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
