namespace MiveRix
{
    partial class frmPagheWeb
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPagheWeb));
            this.lblIEVersion = new System.Windows.Forms.Label();
            this.lblDescVerIe = new System.Windows.Forms.Label();
            this.gbConfigurazione = new System.Windows.Forms.GroupBox();
            this.pic9 = new System.Windows.Forms.PictureBox();
            this.pic8 = new System.Windows.Forms.PictureBox();
            this.pic7 = new System.Windows.Forms.PictureBox();
            this.pic6 = new System.Windows.Forms.PictureBox();
            this.pic5 = new System.Windows.Forms.PictureBox();
            this.pic4 = new System.Windows.Forms.PictureBox();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.lbl9 = new System.Windows.Forms.Label();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblPagheWeb1 = new System.Windows.Forms.Label();
            this.cmdChiudi = new System.Windows.Forms.Button();
            this.cmdConferma = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picOn = new System.Windows.Forms.PictureBox();
            this.picOff = new System.Windows.Forms.PictureBox();
            this.lblPagheWeb2 = new System.Windows.Forms.Label();
            this.lblPagheWeb3 = new System.Windows.Forms.Label();
            this.gbConfigurazione.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOff)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIEVersion
            // 
            this.lblIEVersion.AutoSize = true;
            this.lblIEVersion.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEVersion.Location = new System.Drawing.Point(11, 33);
            this.lblIEVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIEVersion.Name = "lblIEVersion";
            this.lblIEVersion.Size = new System.Drawing.Size(13, 14);
            this.lblIEVersion.TabIndex = 9;
            this.lblIEVersion.Text = "-";
            this.lblIEVersion.Visible = false;
            // 
            // lblDescVerIe
            // 
            this.lblDescVerIe.AutoSize = true;
            this.lblDescVerIe.Location = new System.Drawing.Point(10, 9);
            this.lblDescVerIe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescVerIe.Name = "lblDescVerIe";
            this.lblDescVerIe.Size = new System.Drawing.Size(193, 14);
            this.lblDescVerIe.TabIndex = 8;
            this.lblDescVerIe.Text = "Versione di Internet Explorer:";
            this.lblDescVerIe.Visible = false;
            // 
            // gbConfigurazione
            // 
            this.gbConfigurazione.Controls.Add(this.pic9);
            this.gbConfigurazione.Controls.Add(this.pic8);
            this.gbConfigurazione.Controls.Add(this.pic7);
            this.gbConfigurazione.Controls.Add(this.pic6);
            this.gbConfigurazione.Controls.Add(this.pic5);
            this.gbConfigurazione.Controls.Add(this.pic4);
            this.gbConfigurazione.Controls.Add(this.pic3);
            this.gbConfigurazione.Controls.Add(this.pic2);
            this.gbConfigurazione.Controls.Add(this.lbl9);
            this.gbConfigurazione.Controls.Add(this.pic1);
            this.gbConfigurazione.Controls.Add(this.lbl8);
            this.gbConfigurazione.Controls.Add(this.lbl7);
            this.gbConfigurazione.Controls.Add(this.lbl6);
            this.gbConfigurazione.Controls.Add(this.lbl5);
            this.gbConfigurazione.Controls.Add(this.lbl4);
            this.gbConfigurazione.Controls.Add(this.lbl3);
            this.gbConfigurazione.Controls.Add(this.lbl2);
            this.gbConfigurazione.Controls.Add(this.lbl1);
            this.gbConfigurazione.Location = new System.Drawing.Point(10, 175);
            this.gbConfigurazione.Name = "gbConfigurazione";
            this.gbConfigurazione.Size = new System.Drawing.Size(655, 304);
            this.gbConfigurazione.TabIndex = 10;
            this.gbConfigurazione.TabStop = false;
            this.gbConfigurazione.Text = "Verifiche configurazione";
            // 
            // pic9
            // 
            this.pic9.Location = new System.Drawing.Point(616, 267);
            this.pic9.Name = "pic9";
            this.pic9.Size = new System.Drawing.Size(24, 23);
            this.pic9.TabIndex = 1;
            this.pic9.TabStop = false;
            // 
            // pic8
            // 
            this.pic8.Location = new System.Drawing.Point(616, 237);
            this.pic8.Name = "pic8";
            this.pic8.Size = new System.Drawing.Size(24, 23);
            this.pic8.TabIndex = 1;
            this.pic8.TabStop = false;
            // 
            // pic7
            // 
            this.pic7.Location = new System.Drawing.Point(616, 207);
            this.pic7.Name = "pic7";
            this.pic7.Size = new System.Drawing.Size(24, 23);
            this.pic7.TabIndex = 1;
            this.pic7.TabStop = false;
            // 
            // pic6
            // 
            this.pic6.Location = new System.Drawing.Point(616, 177);
            this.pic6.Name = "pic6";
            this.pic6.Size = new System.Drawing.Size(24, 23);
            this.pic6.TabIndex = 1;
            this.pic6.TabStop = false;
            // 
            // pic5
            // 
            this.pic5.Location = new System.Drawing.Point(616, 147);
            this.pic5.Name = "pic5";
            this.pic5.Size = new System.Drawing.Size(24, 23);
            this.pic5.TabIndex = 1;
            this.pic5.TabStop = false;
            // 
            // pic4
            // 
            this.pic4.Location = new System.Drawing.Point(616, 117);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(24, 23);
            this.pic4.TabIndex = 1;
            this.pic4.TabStop = false;
            // 
            // pic3
            // 
            this.pic3.Location = new System.Drawing.Point(616, 87);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(24, 23);
            this.pic3.TabIndex = 1;
            this.pic3.TabStop = false;
            // 
            // pic2
            // 
            this.pic2.Location = new System.Drawing.Point(616, 57);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(24, 23);
            this.pic2.TabIndex = 1;
            this.pic2.TabStop = false;
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(12, 271);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(252, 14);
            this.lbl9.TabIndex = 0;
            this.lbl9.Text = "9° - Compatiblità per il sito Paghe Web";
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(616, 27);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(24, 23);
            this.pic1.TabIndex = 1;
            this.pic1.TabStop = false;
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(12, 241);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(307, 14);
            this.lbl8.TabIndex = 0;
            this.lbl8.Text = "8° - Siti Intranet in visualizzazione compatibilità";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(12, 211);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(273, 14);
            this.lbl7.TabIndex = 0;
            this.lbl7.Text = "7° - Privacy - Togliere voce \"Blocca Popup\"";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(12, 181);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(570, 14);
            this.lbl6.TabIndex = 0;
            this.lbl6.Text = "6° - Livello personalizzato - Attivazione \"Consenti ai siti apertura senza indirizzo o barra\"";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(12, 151);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(400, 14);
            this.lbl5.TabIndex = 0;
            this.lbl5.Text = "5° - Livello personalizzato - Disattivazione \"Usa Blocco Popup\"";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(12, 121);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(600, 14);
            this.lbl4.TabIndex = 0;
            this.lbl4.Text = "4° - Livello personalizzato - Download - Attivazione \"Richiesta conferma per download dei file\"";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(12, 91);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(454, 14);
            this.lbl3.TabIndex = 0;
            this.lbl3.Text = "3° - Livello personalizzato - Download - Attivazione \"Download dei file\"";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(12, 61);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(489, 14);
            this.lbl2.TabIndex = 0;
            this.lbl2.Text = "2° - Livello personalizzato - Download - Attivazione \"Download dei caratteri\"";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(12, 31);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(373, 14);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "1° - Protezione - Siti attendibili - Aggiunta in siti attendibili";
            // 
            // lblPagheWeb1
            // 
            this.lblPagheWeb1.Location = new System.Drawing.Point(10, 72);
            this.lblPagheWeb1.Name = "lblPagheWeb1";
            this.lblPagheWeb1.Size = new System.Drawing.Size(654, 15);
            this.lblPagheWeb1.TabIndex = 11;
            this.lblPagheWeb1.Text = "Paghe GB WEB verrà avviato tramite il browser Internet Explorer.";
            // 
            // cmdChiudi
            // 
            this.cmdChiudi.Location = new System.Drawing.Point(10, 485);
            this.cmdChiudi.Name = "cmdChiudi";
            this.cmdChiudi.Size = new System.Drawing.Size(94, 32);
            this.cmdChiudi.TabIndex = 12;
            this.cmdChiudi.Text = "Chiudi";
            this.cmdChiudi.UseVisualStyleBackColor = true;
            this.cmdChiudi.Click += new System.EventHandler(this.cmdChiudi_Click);
            // 
            // cmdConferma
            // 
            this.cmdConferma.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(255)))), ((int)(((byte)(185)))));
            this.cmdConferma.Location = new System.Drawing.Point(525, 485);
            this.cmdConferma.Name = "cmdConferma";
            this.cmdConferma.Size = new System.Drawing.Size(140, 32);
            this.cmdConferma.TabIndex = 12;
            this.cmdConferma.Text = "Configura e avvia";
            this.cmdConferma.UseVisualStyleBackColor = false;
            this.cmdConferma.Click += new System.EventHandler(this.cmdConferma_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(10, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 59);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // picOn
            // 
            this.picOn.Image = ((System.Drawing.Image)(resources.GetObject("picOn.Image")));
            this.picOn.Location = new System.Drawing.Point(316, 12);
            this.picOn.Name = "picOn";
            this.picOn.Size = new System.Drawing.Size(24, 23);
            this.picOn.TabIndex = 14;
            this.picOn.TabStop = false;
            this.picOn.Visible = false;
            // 
            // picOff
            // 
            this.picOff.Image = ((System.Drawing.Image)(resources.GetObject("picOff.Image")));
            this.picOff.Location = new System.Drawing.Point(346, 12);
            this.picOff.Name = "picOff";
            this.picOff.Size = new System.Drawing.Size(24, 23);
            this.picOff.TabIndex = 15;
            this.picOff.TabStop = false;
            this.picOff.Visible = false;
            // 
            // lblPagheWeb2
            // 
            this.lblPagheWeb2.Location = new System.Drawing.Point(9, 95);
            this.lblPagheWeb2.Name = "lblPagheWeb2";
            this.lblPagheWeb2.Size = new System.Drawing.Size(654, 30);
            this.lblPagheWeb2.TabIndex = 11;
            this.lblPagheWeb2.Text = "Cliccando \"Configura e avvia\" verrà configurato automaticamente Internet Explorer per l'utilizzo ottimale dell'applicazione.";
            // 
            // lblPagheWeb3
            // 
            this.lblPagheWeb3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPagheWeb3.Location = new System.Drawing.Point(9, 133);
            this.lblPagheWeb3.Name = "lblPagheWeb3";
            this.lblPagheWeb3.Size = new System.Drawing.Size(654, 29);
            this.lblPagheWeb3.TabIndex = 11;
            this.lblPagheWeb3.Text = "IMPORTANTE: ALCUNI ANTIVIRUS POTREBBERO BLOCCARE TALE CONFIGURAZIONE. SI CONSIGLIA QUINDI DI CONFERMARE SEMPRE LE MODIFICHE PROPOSTE.";
            // 
            // frmPagheWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(675, 525);
            this.ControlBox = false;
            this.Controls.Add(this.picOff);
            this.Controls.Add(this.picOn);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cmdConferma);
            this.Controls.Add(this.cmdChiudi);
            this.Controls.Add(this.lblPagheWeb3);
            this.Controls.Add(this.lblPagheWeb2);
            this.Controls.Add(this.lblPagheWeb1);
            this.Controls.Add(this.gbConfigurazione);
            this.Controls.Add(this.lblIEVersion);
            this.Controls.Add(this.lblDescVerIe);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPagheWeb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Paghe GB Web - Configurazione";
            this.Load += new System.EventHandler(this.frm_Load);
            this.gbConfigurazione.ResumeLayout(false);
            this.gbConfigurazione.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOff)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblIEVersion;
        private System.Windows.Forms.Label lblDescVerIe;
        private System.Windows.Forms.GroupBox gbConfigurazione;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.PictureBox pic8;
        private System.Windows.Forms.PictureBox pic7;
        private System.Windows.Forms.PictureBox pic6;
        private System.Windows.Forms.PictureBox pic5;
        private System.Windows.Forms.PictureBox pic4;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.Label lbl8;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lblPagheWeb1;
        private System.Windows.Forms.Button cmdChiudi;
        private System.Windows.Forms.Button cmdConferma;
        private System.Windows.Forms.PictureBox pic9;
        private System.Windows.Forms.Label lbl9;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picOn;
        private System.Windows.Forms.PictureBox picOff;
        private System.Windows.Forms.Label lblPagheWeb2;
        private System.Windows.Forms.Label lblPagheWeb3;
    }
}
