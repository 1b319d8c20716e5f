namespace SprzedazWgAsortymentuExt
{
    partial class frmDataDok
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton rbDowolna;
        private System.Windows.Forms.RadioButton rbOkres;
        private System.Windows.Forms.Label lOd;
        private System.Windows.Forms.DateTimePicker dtpOd;
        private System.Windows.Forms.Label lDo;
        private System.Windows.Forms.DateTimePicker dtpDo;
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
            this.rbDowolna = new System.Windows.Forms.RadioButton();
            this.rbOkres = new System.Windows.Forms.RadioButton();
            this.lOd = new System.Windows.Forms.Label();
            this.dtpOd = new System.Windows.Forms.DateTimePicker();
            this.lDo = new System.Windows.Forms.Label();
            this.dtpDo = new System.Windows.Forms.DateTimePicker();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbDowolna
            // 
            this.rbDowolna.AutoSize = true;
            this.rbDowolna.Location = new System.Drawing.Point(12, 12);
            this.rbDowolna.Name = "rbDowolna";
            this.rbDowolna.TabIndex = 0;
            this.rbDowolna.Text = "Dowolna data";
            this.rbDowolna.UseVisualStyleBackColor = true;
            // 
            // rbOkres
            // 
            this.rbOkres.AutoSize = true;
            this.rbOkres.Location = new System.Drawing.Point(12, 38);
            this.rbOkres.Name = "rbOkres";
            this.rbOkres.TabIndex = 1;
            this.rbOkres.Text = "Okres";
            this.rbOkres.UseVisualStyleBackColor = true;
            // 
            // lOd
            // 
            this.lOd.AutoSize = true;
            this.lOd.Location = new System.Drawing.Point(30, 68);
            this.lOd.Name = "lOd";
            this.lOd.Text = "od";
            // 
            // dtpOd
            // 
            this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOd.Location = new System.Drawing.Point(56, 64);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.Size = new System.Drawing.Size(100, 20);
            this.dtpOd.TabIndex = 2;
            // 
            // lDo
            // 
            this.lDo.AutoSize = true;
            this.lDo.Location = new System.Drawing.Point(168, 68);
            this.lDo.Name = "lDo";
            this.lDo.Text = "do";
            // 
            // dtpDo
            // 
            this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDo.Location = new System.Drawing.Point(194, 64);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.Size = new System.Drawing.Size(100, 20);
            this.dtpDo.TabIndex = 3;
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(136, 102);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(76, 26);
            this.cmdOk.TabIndex = 4;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.CmdOkClick);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(218, 102);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(76, 26);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // frmDataDok
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(306, 138);
            this.Controls.Add(this.rbDowolna);
            this.Controls.Add(this.rbOkres);
            this.Controls.Add(this.lOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataDok";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data dokumentu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
