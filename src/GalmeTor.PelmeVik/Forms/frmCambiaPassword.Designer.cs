namespace GalmeTor.PelmeVik.Forms
{
    partial class frmCambiaPassword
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
            this.lblPasswordAttuale = new System.Windows.Forms.Label();
            this.txtPasswordAttuale = new System.Windows.Forms.TextBox();
            this.lblNuovaPassword = new System.Windows.Forms.Label();
            this.txtNuovaPassword = new System.Windows.Forms.TextBox();
            this.lblConfermaPassword = new System.Windows.Forms.Label();
            this.txtConfermaPassword = new System.Windows.Forms.TextBox();
            this.cmdConferma = new System.Windows.Forms.Button();
            this.cmdAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPasswordAttuale
            // 
            this.lblPasswordAttuale.Location = new System.Drawing.Point(12, 15);
            this.lblPasswordAttuale.Size = new System.Drawing.Size(130, 20);
            this.lblPasswordAttuale.Text = "Password attuale";
            // 
            // txtPasswordAttuale
            // 
            this.txtPasswordAttuale.Location = new System.Drawing.Point(148, 12);
            this.txtPasswordAttuale.Name = "txtPasswordAttuale";
            this.txtPasswordAttuale.PasswordChar = '•';
            this.txtPasswordAttuale.Size = new System.Drawing.Size(180, 20);
            this.txtPasswordAttuale.TabIndex = 0;
            // 
            // lblNuovaPassword
            // 
            this.lblNuovaPassword.Location = new System.Drawing.Point(12, 45);
            this.lblNuovaPassword.Size = new System.Drawing.Size(130, 20);
            this.lblNuovaPassword.Text = "Nuova password";
            // 
            // txtNuovaPassword
            // 
            this.txtNuovaPassword.Location = new System.Drawing.Point(148, 42);
            this.txtNuovaPassword.Name = "txtNuovaPassword";
            this.txtNuovaPassword.PasswordChar = '•';
            this.txtNuovaPassword.Size = new System.Drawing.Size(180, 20);
            this.txtNuovaPassword.TabIndex = 1;
            // 
            // lblConfermaPassword
            // 
            this.lblConfermaPassword.Location = new System.Drawing.Point(12, 75);
            this.lblConfermaPassword.Size = new System.Drawing.Size(130, 20);
            this.lblConfermaPassword.Text = "Conferma password";
            // 
            // txtConfermaPassword
            // 
            this.txtConfermaPassword.Location = new System.Drawing.Point(148, 72);
            this.txtConfermaPassword.Name = "txtConfermaPassword";
            this.txtConfermaPassword.PasswordChar = '•';
            this.txtConfermaPassword.Size = new System.Drawing.Size(180, 20);
            this.txtConfermaPassword.TabIndex = 2;
            // 
            // cmdConferma
            // 
            this.cmdConferma.Location = new System.Drawing.Point(148, 108);
            this.cmdConferma.Name = "cmdConferma";
            this.cmdConferma.Size = new System.Drawing.Size(87, 27);
            this.cmdConferma.TabIndex = 3;
            this.cmdConferma.Text = "Conferma";
            this.cmdConferma.Click += new System.EventHandler(this.cmdConferma_Click);
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAnnulla.Location = new System.Drawing.Point(241, 108);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(87, 27);
            this.cmdAnnulla.TabIndex = 4;
            this.cmdAnnulla.Text = "Annulla";
            // 
            // frmCambiaPassword
            // 
            this.AcceptButton = this.cmdConferma;
            this.CancelButton = this.cmdAnnulla;
            this.ClientSize = new System.Drawing.Size(340, 147);
            this.Controls.Add(this.lblPasswordAttuale);
            this.Controls.Add(this.txtPasswordAttuale);
            this.Controls.Add(this.lblNuovaPassword);
            this.Controls.Add(this.txtNuovaPassword);
            this.Controls.Add(this.lblConfermaPassword);
            this.Controls.Add(this.txtConfermaPassword);
            this.Controls.Add(this.cmdConferma);
            this.Controls.Add(this.cmdAnnulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCambiaPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cambia password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPasswordAttuale;
        private System.Windows.Forms.TextBox txtPasswordAttuale;
        private System.Windows.Forms.Label lblNuovaPassword;
        private System.Windows.Forms.TextBox txtNuovaPassword;
        private System.Windows.Forms.Label lblConfermaPassword;
        private System.Windows.Forms.TextBox txtConfermaPassword;
        private System.Windows.Forms.Button cmdConferma;
        private System.Windows.Forms.Button cmdAnnulla;
    }
}
