namespace SprzedazWgAsortymentuExt
{
    partial class frmRodzajElem
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox chkTowar;
        private System.Windows.Forms.CheckBox chkUsluga;
        private System.Windows.Forms.CheckBox chkOpakowanie;
        private System.Windows.Forms.CheckBox chkKomplet;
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
            this.chkTowar = new System.Windows.Forms.CheckBox();
            this.chkUsluga = new System.Windows.Forms.CheckBox();
            this.chkOpakowanie = new System.Windows.Forms.CheckBox();
            this.chkKomplet = new System.Windows.Forms.CheckBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkTowar
            // 
            this.chkTowar.AutoSize = true;
            this.chkTowar.Location = new System.Drawing.Point(12, 12);
            this.chkTowar.Name = "chkTowar";
            this.chkTowar.TabIndex = 0;
            this.chkTowar.Text = "Towar";
            this.chkTowar.UseVisualStyleBackColor = true;
            // 
            // chkUsluga
            // 
            this.chkUsluga.AutoSize = true;
            this.chkUsluga.Location = new System.Drawing.Point(12, 36);
            this.chkUsluga.Name = "chkUsluga";
            this.chkUsluga.TabIndex = 1;
            this.chkUsluga.Text = "Usługa";
            this.chkUsluga.UseVisualStyleBackColor = true;
            // 
            // chkOpakowanie
            // 
            this.chkOpakowanie.AutoSize = true;
            this.chkOpakowanie.Location = new System.Drawing.Point(12, 60);
            this.chkOpakowanie.Name = "chkOpakowanie";
            this.chkOpakowanie.TabIndex = 2;
            this.chkOpakowanie.Text = "Opakowanie zwrotne";
            this.chkOpakowanie.UseVisualStyleBackColor = true;
            // 
            // chkKomplet
            // 
            this.chkKomplet.AutoSize = true;
            this.chkKomplet.Location = new System.Drawing.Point(12, 84);
            this.chkKomplet.Name = "chkKomplet";
            this.chkKomplet.TabIndex = 3;
            this.chkKomplet.Text = "Komplet";
            this.chkKomplet.UseVisualStyleBackColor = true;
            // 
            // cmdOk
            // 
            this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOk.Location = new System.Drawing.Point(62, 112);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(76, 26);
            this.cmdOk.TabIndex = 4;
            this.cmdOk.Text = "OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(144, 112);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(76, 26);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // frmRodzajElem
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(230, 148);
            this.Controls.Add(this.chkTowar);
            this.Controls.Add(this.chkUsluga);
            this.Controls.Add(this.chkOpakowanie);
            this.Controls.Add(this.chkKomplet);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRodzajElem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rodzaj elementu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
