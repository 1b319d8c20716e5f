namespace SprzedazWgAsortymentuExt
{
    partial class frmTowar
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton rbDowolny;
        private System.Windows.Forms.RadioButton rbNazwa;
        private System.Windows.Forms.TextBox txtNazwa;
        private System.Windows.Forms.CheckBox chkNazwaOdPoczatku;
        private System.Windows.Forms.RadioButton rbSymbol;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.CheckBox chkSymbolOdPoczatku;
        private System.Windows.Forms.RadioButton rbLista;
        private System.Windows.Forms.CheckedListBox clbTowary;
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
            this.rbDowolny = new System.Windows.Forms.RadioButton();
            this.rbNazwa = new System.Windows.Forms.RadioButton();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.chkNazwaOdPoczatku = new System.Windows.Forms.CheckBox();
            this.rbSymbol = new System.Windows.Forms.RadioButton();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.chkSymbolOdPoczatku = new System.Windows.Forms.CheckBox();
            this.rbLista = new System.Windows.Forms.RadioButton();
            this.clbTowary = new System.Windows.Forms.CheckedListBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbDowolny
            // 
            this.rbDowolny.AutoSize = true;
            this.rbDowolny.Location = new System.Drawing.Point(12, 12);
            this.rbDowolny.Name = "rbDowolny";
            this.rbDowolny.TabIndex = 0;
            this.rbDowolny.Text = "Dowolny towar";
            // 
            // rbNazwa
            // 
            this.rbNazwa.AutoSize = true;
            this.rbNazwa.Location = new System.Drawing.Point(12, 40);
            this.rbNazwa.Name = "rbNazwa";
            this.rbNazwa.TabIndex = 1;
            this.rbNazwa.Text = "Nazwa";
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new System.Drawing.Point(96, 38);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(200, 20);
            this.txtNazwa.TabIndex = 2;
            // 
            // chkNazwaOdPoczatku
            // 
            this.chkNazwaOdPoczatku.AutoSize = true;
            this.chkNazwaOdPoczatku.Location = new System.Drawing.Point(306, 40);
            this.chkNazwaOdPoczatku.Name = "chkNazwaOdPoczatku";
            this.chkNazwaOdPoczatku.TabIndex = 3;
            this.chkNazwaOdPoczatku.Text = "od początku";
            // 
            // rbSymbol
            // 
            this.rbSymbol.AutoSize = true;
            this.rbSymbol.Location = new System.Drawing.Point(12, 68);
            this.rbSymbol.Name = "rbSymbol";
            this.rbSymbol.TabIndex = 4;
            this.rbSymbol.Text = "Symbol";
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(96, 66);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(200, 20);
            this.txtSymbol.TabIndex = 5;
            // 
            // chkSymbolOdPoczatku
            // 
            this.chkSymbolOdPoczatku.AutoSize = true;
            this.chkSymbolOdPoczatku.Location = new System.Drawing.Point(306, 68);
            this.chkSymbolOdPoczatku.Name = "chkSymbolOdPoczatku";
            this.chkSymbolOdPoczatku.TabIndex = 6;
            this.chkSymbolOdPoczatku.Text = "od początku";
            // 
            // rbLista
            // 
            this.rbLista.AutoSize = true;
            this.rbLista.Location = new System.Drawing.Point(12, 96);
            this.rbLista.Name = "rbLista";
            this.rbLista.TabIndex = 7;
            this.rbLista.Text = "Wybrane towary";
            // 
            // clbTowary
            // 
            this.clbTowary.CheckOnClick = true;
            this.clbTowary.FormattingEnabled = true;
            this.clbTowary.Location = new System.Drawing.Point(12, 120);
            this.clbTowary.Name = "clbTowary";
            this.clbTowary.Size = new System.Drawing.Size(396, 199);
            this.clbTowary.TabIndex = 8;
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(250, 332);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(76, 26);
            this.cmdOk.TabIndex = 9;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.CmdOkClick);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(332, 332);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(76, 26);
            this.cmdCancel.TabIndex = 10;
            this.cmdCancel.Text = "Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // frmTowar
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(420, 368);
            this.Controls.Add(this.rbDowolny);
            this.Controls.Add(this.rbNazwa);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.chkNazwaOdPoczatku);
            this.Controls.Add(this.rbSymbol);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.chkSymbolOdPoczatku);
            this.Controls.Add(this.rbLista);
            this.Controls.Add(this.clbTowary);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTowar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Towar";
            this.Load += new System.EventHandler(this.FrmTowarLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
