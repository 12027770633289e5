namespace GalmeTor.PelmeVik.Forms
{
    partial class frmCredenzialiAssistenza
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.lblUtenteAssistenza = new System.Windows.Forms.Label();
            this.txtUtenteAssistenza = new System.Windows.Forms.TextBox();
            this.lblPwdAssistenza = new System.Windows.Forms.Label();
            this.txtPwdAssistenza = new System.Windows.Forms.TextBox();
            this.cmdConferma = new System.Windows.Forms.Button();
            this.cmdAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUtenteAssistenza
            // 
            this.lblUtenteAssistenza.Location = new System.Drawing.Point(12, 15);
            this.lblUtenteAssistenza.Size = new System.Drawing.Size(110, 20);
            this.lblUtenteAssistenza.Text = "Utente assistenza";
            // 
            // txtUtenteAssistenza
            // 
            this.txtUtenteAssistenza.Location = new System.Drawing.Point(128, 12);
            this.txtUtenteAssistenza.Name = "txtUtenteAssistenza";
            this.txtUtenteAssistenza.Size = new System.Drawing.Size(180, 20);
            this.txtUtenteAssistenza.TabIndex = 0;
            // 
            // lblPwdAssistenza
            // 
            this.lblPwdAssistenza.Location = new System.Drawing.Point(12, 45);
            this.lblPwdAssistenza.Size = new System.Drawing.Size(110, 20);
            this.lblPwdAssistenza.Text = "Password";
            // 
            // txtPwdAssistenza
            // 
            this.txtPwdAssistenza.Location = new System.Drawing.Point(128, 42);
            this.txtPwdAssistenza.Name = "txtPwdAssistenza";
            this.txtPwdAssistenza.PasswordChar = '•';
            this.txtPwdAssistenza.Size = new System.Drawing.Size(180, 20);
            this.txtPwdAssistenza.TabIndex = 1;
            // 
            // cmdConferma
            // 
            this.cmdConferma.Location = new System.Drawing.Point(128, 78);
            this.cmdConferma.Name = "cmdConferma";
            this.cmdConferma.Size = new System.Drawing.Size(87, 27);
            this.cmdConferma.TabIndex = 2;
            this.cmdConferma.Text = "Conferma";
            this.cmdConferma.Click += new System.EventHandler(this.cmdConferma_Click);
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Location = new System.Drawing.Point(221, 78);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(87, 27);
            this.cmdAnnulla.TabIndex = 3;
            this.cmdAnnulla.Text = "Annulla";
            this.cmdAnnulla.Click += new System.EventHandler(this.cmdAnnulla_Click);
            // 
            // frmCredenzialiAssistenza
            // 
            this.AcceptButton = this.cmdConferma;
            this.CancelButton = this.cmdAnnulla;
            this.ClientSize = new System.Drawing.Size(320, 117);
            this.Controls.Add(this.lblUtenteAssistenza);
            this.Controls.Add(this.txtUtenteAssistenza);
            this.Controls.Add(this.lblPwdAssistenza);
            this.Controls.Add(this.txtPwdAssistenza);
            this.Controls.Add(this.cmdConferma);
            this.Controls.Add(this.cmdAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCredenzialiAssistenza";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Accedi come assistenza GB";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblUtenteAssistenza;
        private System.Windows.Forms.TextBox txtUtenteAssistenza;
        private System.Windows.Forms.Label lblPwdAssistenza;
        private System.Windows.Forms.TextBox txtPwdAssistenza;
        private System.Windows.Forms.Button cmdConferma;
        private System.Windows.Forms.Button cmdAnnulla;
    }
}
