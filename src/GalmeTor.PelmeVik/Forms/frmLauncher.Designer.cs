namespace GalmeTor.PelmeVik.Forms
{
    partial class frmLauncher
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
            this.Rc = new AxMSTSCLib.AxMsRdpClient9NotSafeForScripting();
            this.SuspendLayout();
            // 
            // Rc
            // 
            this.Rc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Rc.Name = "Rc";
            this.Rc.TabIndex = 0;
            // 
            // frmLauncher
            // 
            this.ClientSize = new System.Drawing.Size(1024, 640);
            this.Controls.Add(this.Rc);
            this.Name = "frmLauncher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GB Cloud";
            this.Shown += new System.EventHandler(this.frmLauncher_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLauncher_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        public AxMSTSCLib.AxMsRdpClient9NotSafeForScripting Rc;
    }
}
