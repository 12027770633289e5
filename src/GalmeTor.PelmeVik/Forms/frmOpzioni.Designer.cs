namespace GalmeTor.PelmeVik.Forms
{
    partial class frmOpzioni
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
            this.pgOpzioni = new System.Windows.Forms.PropertyGrid();
            this.cmdSalva = new System.Windows.Forms.Button();
            this.cmdAnnulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pgOpzioni
            // 
            this.pgOpzioni.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgOpzioni.Location = new System.Drawing.Point(12, 12);
            this.pgOpzioni.Name = "pgOpzioni";
            this.pgOpzioni.Size = new System.Drawing.Size(460, 300);
            this.pgOpzioni.TabIndex = 0;
            this.pgOpzioni.ToolbarVisible = false;
            // 
            // cmdSalva
            // 
            this.cmdSalva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSalva.Location = new System.Drawing.Point(292, 322);
            this.cmdSalva.Name = "cmdSalva";
            this.cmdSalva.Size = new System.Drawing.Size(87, 27);
            this.cmdSalva.TabIndex = 1;
            this.cmdSalva.Text = "Salva";
            this.cmdSalva.Click += new System.EventHandler(this.cmdSalva_Click);
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAnnulla.Location = new System.Drawing.Point(385, 322);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(87, 27);
            this.cmdAnnulla.TabIndex = 2;
            this.cmdAnnulla.Text = "Annulla";
            this.cmdAnnulla.Click += new System.EventHandler(this.cmdAnnulla_Click);
            // 
            // frmOpzioni
            // 
            this.AcceptButton = this.cmdSalva;
            this.CancelButton = this.cmdAnnulla;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.pgOpzioni);
            this.Controls.Add(this.cmdSalva);
            this.Controls.Add(this.cmdAnnulla);
            this.MinimizeBox = false;
            this.Name = "frmOpzioni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opzioni";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PropertyGrid pgOpzioni;
        private System.Windows.Forms.Button cmdSalva;
        private System.Windows.Forms.Button cmdAnnulla;
    }
}
