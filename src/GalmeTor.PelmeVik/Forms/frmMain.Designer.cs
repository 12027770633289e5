using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GalmeTor.PelmeVik.Forms
{
    public partial class frmMain : Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Button cmdTestReg;
        private Timer timer;
        private Button cmdAvviaPagheGB;

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progetto. Non modificare
        /// il contenuto di questo metodo con l'editor di codice.
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.cmdTestReg = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.cmdAvviaPagheGB = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdControlloRemoto = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.timerCheckSession = new System.Windows.Forms.Timer(this.components);
            this.cboServer = new System.Windows.Forms.ComboBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.cboMonitor = new System.Windows.Forms.ComboBox();
            this.lblMonitor = new System.Windows.Forms.Label();
            this.cmdAggiornaTest = new System.Windows.Forms.Button();
            this.ping4 = new System.Windows.Forms.TextBox();
            this.ping3 = new System.Windows.Forms.TextBox();
            this.ping2 = new System.Windows.Forms.TextBox();
            this.ping1 = new System.Windows.Forms.TextBox();
            this.lblQualitaConnessione = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cmdOpzioni = new System.Windows.Forms.Button();
            this.tmrConnessione = new System.Windows.Forms.Timer(this.components);
            this.lblVelocita = new System.Windows.Forms.Label();
            this.lblPing = new System.Windows.Forms.Label();
            this.lblQualità = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.tmrCapsLock = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.opzioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controllaAggiornamentiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grbxMessaggio = new System.Windows.Forms.GroupBox();
            this.lblMessaggioAttenzione = new System.Windows.Forms.Label();
            this.lbLinkSite = new System.Windows.Forms.Label();
            this.fsw = new System.IO.FileSystemWatcher();
            this.tmrCtrlFileUpdate = new System.Windows.Forms.Timer(this.components);
            this.lblDownloadBackup = new System.Windows.Forms.Label();
            this.cmdGBSupporto = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlDx1 = new System.Windows.Forms.Panel();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.pnlDx4 = new System.Windows.Forms.Panel();
            this.picControlloDisabilitato = new System.Windows.Forms.PictureBox();
            this.lblControlloDisabilitato = new System.Windows.Forms.Label();
            this.picConnessioneScarsa = new System.Windows.Forms.PictureBox();
            this.picConnessioneKO = new System.Windows.Forms.PictureBox();
            this.picConnessioneOK = new System.Windows.Forms.PictureBox();
            this.lblIndirizzoIpPubblico = new System.Windows.Forms.Label();
            this.pnlDx3 = new System.Windows.Forms.Panel();
            this.pnlDx2 = new System.Windows.Forms.Panel();
            this.pnlSx = new System.Windows.Forms.Panel();
            this.chkAssistenzaGB = new System.Windows.Forms.CheckBox();
            this.linePassword = new System.Windows.Forms.Label();
            this.lineUtente = new System.Windows.Forms.Label();
            this.picMostraPassword = new System.Windows.Forms.PictureBox();
            this.picCapsLock = new System.Windows.Forms.PictureBox();
            this.lblUtente = new System.Windows.Forms.Label();
            this.pnlLogin = new System.Windows.Forms.Panel();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblWait = new System.Windows.Forms.Label();
            this.pnlGestionePassword = new System.Windows.Forms.Panel();
            this.lblPasswordDimenticata = new System.Windows.Forms.LinkLabel();
            this.lblCambiaPassword = new System.Windows.Forms.LinkLabel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.cmdLogin = new System.Windows.Forms.Button();
            this.chkSavePassword = new System.Windows.Forms.CheckBox();
            this.cmdTerminaSessione = new System.Windows.Forms.Button();
            this.picIsOn = new System.Windows.Forms.PictureBox();
            this.lblStatoConnessione = new System.Windows.Forms.Label();
            this.txtUtente = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.contextMenuStrip.SuspendLayout();
            this.grbxMessaggio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fsw)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlDx1.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            this.pnlDx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picControlloDisabilitato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnessioneScarsa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnessioneKO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnessioneOK)).BeginInit();
            this.pnlDx3.SuspendLayout();
            this.pnlDx2.SuspendLayout();
            this.pnlSx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMostraPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCapsLock)).BeginInit();
            this.pnlLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.pnlGestionePassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIsOn)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdTestReg
            // 
            this.cmdTestReg.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.cmdTestReg.ForeColor = System.Drawing.Color.Black;
            this.cmdTestReg.Location = new System.Drawing.Point(476, 5);
            this.cmdTestReg.Name = "cmdTestReg";
            this.cmdTestReg.Size = new System.Drawing.Size(90, 25);
            this.cmdTestReg.TabIndex = 4;
            this.cmdTestReg.Text = "Test Reg";
            this.cmdTestReg.UseVisualStyleBackColor = true;
            this.cmdTestReg.Visible = false;
            this.cmdTestReg.Click += new System.EventHandler(this.cmdTestReg_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 5000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // cmdAvviaPagheGB
            // 
            this.cmdAvviaPagheGB.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAvviaPagheGB.Location = new System.Drawing.Point(27, 13);
            this.cmdAvviaPagheGB.Name = "cmdAvviaPagheGB";
            this.cmdAvviaPagheGB.Size = new System.Drawing.Size(225, 35);
            this.cmdAvviaPagheGB.TabIndex = 0;
            this.cmdAvviaPagheGB.Text = "Avvia Paghe GB";
            this.cmdAvviaPagheGB.UseVisualStyleBackColor = true;
            this.cmdAvviaPagheGB.Click += new System.EventHandler(this.cmdAvviaPagheGB_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(0, 60);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label7.Size = new System.Drawing.Size(278, 40);
            this.label7.TabIndex = 1;
            this.label7.Text = "Questa funzionalità è disponibile solo per gli utenti abilitati";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmdControlloRemoto
            // 
            this.cmdControlloRemoto.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdControlloRemoto.Location = new System.Drawing.Point(27, 13);
            this.cmdControlloRemoto.Name = "cmdControlloRemoto";
            this.cmdControlloRemoto.Size = new System.Drawing.Size(225, 35);
            this.cmdControlloRemoto.TabIndex = 0;
            this.cmdControlloRemoto.Text = "Controllo Remoto";
            this.cmdControlloRemoto.UseVisualStyleBackColor = true;
            this.cmdControlloRemoto.Click += new System.EventHandler(this.cmdControlloRemoto_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.Color.Gray;
            this.lblVersion.Location = new System.Drawing.Point(514, 32);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(58, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "lblVersion";
            // 
            // timerCheckSession
            // 
            this.timerCheckSession.Interval = 120000;
            this.timerCheckSession.Tick += new System.EventHandler(this.timerCheckSession_Tick);
            // 
            // cboServer
            // 
            this.cboServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboServer.FormattingEnabled = true;
            this.cboServer.Items.AddRange(new object[] {
            "Server 1",
            "Server 2"});
            this.cboServer.Location = new System.Drawing.Point(371, 31);
            this.cboServer.Name = "cboServer";
            this.cboServer.Size = new System.Drawing.Size(99, 23);
            this.cboServer.TabIndex = 29;
            this.cboServer.Visible = false;
            // 
            // lblServer
            // 
            this.lblServer.BackColor = System.Drawing.Color.Transparent;
            this.lblServer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServer.ForeColor = System.Drawing.Color.Black;
            this.lblServer.Location = new System.Drawing.Point(314, 36);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(51, 12);
            this.lblServer.TabIndex = 2;
            this.lblServer.Text = "Server:";
            this.lblServer.Visible = false;
            // 
            // cboMonitor
            // 
            this.cboMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMonitor.FormattingEnabled = true;
            this.cboMonitor.Location = new System.Drawing.Point(371, 5);
            this.cboMonitor.Name = "cboMonitor";
            this.cboMonitor.Size = new System.Drawing.Size(99, 23);
            this.cboMonitor.TabIndex = 3;
            this.cboMonitor.Visible = false;
            // 
            // lblMonitor
            // 
            this.lblMonitor.BackColor = System.Drawing.Color.Transparent;
            this.lblMonitor.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonitor.ForeColor = System.Drawing.Color.Black;
            this.lblMonitor.Location = new System.Drawing.Point(305, 9);
            this.lblMonitor.Name = "lblMonitor";
            this.lblMonitor.Size = new System.Drawing.Size(60, 17);
            this.lblMonitor.TabIndex = 1;
            this.lblMonitor.Text = "Monitor:";
            this.lblMonitor.Visible = false;
            // 
            // cmdAggiornaTest
            // 
            this.cmdAggiornaTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAggiornaTest.BackColor = System.Drawing.Color.Transparent;
            this.cmdAggiornaTest.BackgroundImage = global::GalmeTor.PelmeVik.Properties.Resources.refresh;
            this.cmdAggiornaTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdAggiornaTest.FlatAppearance.BorderSize = 0;
            this.cmdAggiornaTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAggiornaTest.Location = new System.Drawing.Point(231, 37);
            this.cmdAggiornaTest.Name = "cmdAggiornaTest";
            this.cmdAggiornaTest.Size = new System.Drawing.Size(32, 29);
            this.cmdAggiornaTest.TabIndex = 8;
            this.cmdAggiornaTest.UseVisualStyleBackColor = false;
            this.cmdAggiornaTest.Click += new System.EventHandler(this.cmdAggiornaTest_Click);
            // 
            // ping4
            // 
            this.ping4.Enabled = false;
            this.ping4.Location = new System.Drawing.Point(42, 34);
            this.ping4.Multiline = true;
            this.ping4.Name = "ping4";
            this.ping4.ReadOnly = true;
            this.ping4.Size = new System.Drawing.Size(12, 40);
            this.ping4.TabIndex = 2;
            this.ping4.Visible = false;
            // 
            // ping3
            // 
            this.ping3.Enabled = false;
            this.ping3.Location = new System.Drawing.Point(31, 41);
            this.ping3.Multiline = true;
            this.ping3.Name = "ping3";
            this.ping3.ReadOnly = true;
            this.ping3.Size = new System.Drawing.Size(12, 33);
            this.ping3.TabIndex = 4;
            this.ping3.Visible = false;
            // 
            // ping2
            // 
            this.ping2.Enabled = false;
            this.ping2.Location = new System.Drawing.Point(19, 50);
            this.ping2.Multiline = true;
            this.ping2.Name = "ping2";
            this.ping2.ReadOnly = true;
            this.ping2.Size = new System.Drawing.Size(12, 24);
            this.ping2.TabIndex = 5;
            this.ping2.Visible = false;
            // 
            // ping1
            // 
            this.ping1.Enabled = false;
            this.ping1.Location = new System.Drawing.Point(8, 61);
            this.ping1.Multiline = true;
            this.ping1.Name = "ping1";
            this.ping1.ReadOnly = true;
            this.ping1.Size = new System.Drawing.Size(12, 13);
            this.ping1.TabIndex = 7;
            this.ping1.Visible = false;
            // 
            // lblQualitaConnessione
            // 
            this.lblQualitaConnessione.AutoSize = true;
            this.lblQualitaConnessione.BackColor = System.Drawing.Color.White;
            this.lblQualitaConnessione.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQualitaConnessione.Location = new System.Drawing.Point(11, 11);
            this.lblQualitaConnessione.Name = "lblQualitaConnessione";
            this.lblQualitaConnessione.Size = new System.Drawing.Size(130, 13);
            this.lblQualitaConnessione.TabIndex = 0;
            this.lblQualitaConnessione.Text = "Connessione a Internet:";
            this.lblQualitaConnessione.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblQualitaConnessione_MouseDown);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 10;
            this.toolTip.ShowAlways = true;
            // 
            // cmdOpzioni
            // 
            this.cmdOpzioni.BackColor = System.Drawing.Color.Transparent;
            this.cmdOpzioni.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdOpzioni.BackgroundImage")));
            this.cmdOpzioni.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdOpzioni.FlatAppearance.BorderSize = 0;
            this.cmdOpzioni.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdOpzioni.Location = new System.Drawing.Point(224, 305);
            this.cmdOpzioni.Name = "cmdOpzioni";
            this.cmdOpzioni.Size = new System.Drawing.Size(36, 36);
            this.cmdOpzioni.TabIndex = 13;
            this.toolTip.SetToolTip(this.cmdOpzioni, "Opzioni");
            this.cmdOpzioni.UseVisualStyleBackColor = false;
            this.cmdOpzioni.Click += new System.EventHandler(this.cmdOpzioni_Click);
            // 
            // tmrConnessione
            // 
            this.tmrConnessione.Enabled = true;
            this.tmrConnessione.Interval = 10000;
            this.tmrConnessione.Tick += new System.EventHandler(this.tmrConnessione_Tick);
            // 
            // lblVelocita
            // 
            this.lblVelocita.AutoSize = true;
            this.lblVelocita.BackColor = System.Drawing.Color.White;
            this.lblVelocita.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVelocita.Location = new System.Drawing.Point(142, 34);
            this.lblVelocita.Name = "lblVelocita";
            this.lblVelocita.Size = new System.Drawing.Size(82, 13);
            this.lblVelocita.TabIndex = 3;
            this.lblVelocita.Text = "Velocità Mbps:";
            this.lblVelocita.Visible = false;
            this.lblVelocita.TextChanged += new System.EventHandler(this.lblVelocita_TextChanged);
            // 
            // lblPing
            // 
            this.lblPing.AutoSize = true;
            this.lblPing.BackColor = System.Drawing.Color.White;
            this.lblPing.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPing.Location = new System.Drawing.Point(60, 37);
            this.lblPing.Name = "lblPing";
            this.lblPing.Size = new System.Drawing.Size(50, 13);
            this.lblPing.TabIndex = 6;
            this.lblPing.Text = "Ping ms:";
            // 
            // lblQualità
            // 
            this.lblQualità.AutoSize = true;
            this.lblQualità.BackColor = System.Drawing.Color.White;
            this.lblQualità.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQualità.Location = new System.Drawing.Point(142, 10);
            this.lblQualità.Name = "lblQualità";
            this.lblQualità.Size = new System.Drawing.Size(104, 15);
            this.lblQualità.TabIndex = 1;
            this.lblQualità.Tag = "";
            this.lblQualità.Text = "verifica in corso...";
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Location = new System.Drawing.Point(476, 31);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(90, 25);
            this.button4.TabIndex = 5;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // tmrCapsLock
            // 
            this.tmrCapsLock.Enabled = true;
            this.tmrCapsLock.Interval = 50;
            this.tmrCapsLock.Tick += new System.EventHandler(this.tmrCapsLock_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipText = "Nuova stampa";
            this.notifyIcon.BalloonTipTitle = "GBCloud";
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "notifyIcon1";
            this.notifyIcon.Visible = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opzioniToolStripMenuItem,
            this.controllaAggiornamentiToolStripMenuItem,
            this.esciToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(211, 70);
            // 
            // opzioniToolStripMenuItem
            // 
            this.opzioniToolStripMenuItem.Name = "opzioniToolStripMenuItem";
            this.opzioniToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.opzioniToolStripMenuItem.Text = "Opzioni..";
            this.opzioniToolStripMenuItem.Click += new System.EventHandler(this.opzioniToolStripMenuItem_Click);
            // 
            // controllaAggiornamentiToolStripMenuItem
            // 
            this.controllaAggiornamentiToolStripMenuItem.Name = "controllaAggiornamentiToolStripMenuItem";
            this.controllaAggiornamentiToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.controllaAggiornamentiToolStripMenuItem.Text = "Controlla aggiornamenti..";
            this.controllaAggiornamentiToolStripMenuItem.Click += new System.EventHandler(this.controllaAggiornamentiToolStripMenuItem_Click);
            // 
            // esciToolStripMenuItem
            // 
            this.esciToolStripMenuItem.Name = "esciToolStripMenuItem";
            this.esciToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.esciToolStripMenuItem.Text = "Esci";
            this.esciToolStripMenuItem.Click += new System.EventHandler(this.esciToolStripMenuItem_Click);
            // 
            // grbxMessaggio
            // 
            this.grbxMessaggio.Controls.Add(this.button4);
            this.grbxMessaggio.Controls.Add(this.cboMonitor);
            this.grbxMessaggio.Controls.Add(this.lblMonitor);
            this.grbxMessaggio.Controls.Add(this.lblServer);
            this.grbxMessaggio.Controls.Add(this.cboServer);
            this.grbxMessaggio.Controls.Add(this.cmdTestReg);
            this.grbxMessaggio.Controls.Add(this.lblMessaggioAttenzione);
            this.grbxMessaggio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grbxMessaggio.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbxMessaggio.ForeColor = System.Drawing.Color.Red;
            this.grbxMessaggio.Location = new System.Drawing.Point(20, 382);
            this.grbxMessaggio.Name = "grbxMessaggio";
            this.grbxMessaggio.Size = new System.Drawing.Size(572, 56);
            this.grbxMessaggio.TabIndex = 5;
            this.grbxMessaggio.TabStop = false;
            this.grbxMessaggio.Text = "Attenzione";
            this.grbxMessaggio.VisibleChanged += new System.EventHandler(this.grbxMessaggio_VisibleChanged);
            // 
            // lblMessaggioAttenzione
            // 
            this.lblMessaggioAttenzione.BackColor = System.Drawing.Color.White;
            this.lblMessaggioAttenzione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessaggioAttenzione.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblMessaggioAttenzione.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessaggioAttenzione.Location = new System.Drawing.Point(3, 21);
            this.lblMessaggioAttenzione.Name = "lblMessaggioAttenzione";
            this.lblMessaggioAttenzione.Size = new System.Drawing.Size(566, 32);
            this.lblMessaggioAttenzione.TabIndex = 0;
            this.lblMessaggioAttenzione.Text = "label";
            // 
            // lbLinkSite
            // 
            this.lbLinkSite.BackColor = System.Drawing.Color.White;
            this.lbLinkSite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbLinkSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbLinkSite.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLinkSite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbLinkSite.Location = new System.Drawing.Point(0, 486);
            this.lbLinkSite.Name = "lbLinkSite";
            this.lbLinkSite.Size = new System.Drawing.Size(609, 30);
            this.lbLinkSite.TabIndex = 0;
            this.lbLinkSite.Text = "In caso di problemi durante l\'aggiornamento, scaricare il setup dal sito www.vend" +
    "orsite.example/cloud.asp";
            this.lbLinkSite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbLinkSite.Click += new System.EventHandler(this.lbLinkSite_Click);
            // 
            // fsw
            // 
            this.fsw.EnableRaisingEvents = true;
            this.fsw.IncludeSubdirectories = true;
            this.fsw.NotifyFilter = ((System.IO.NotifyFilters)((((System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.DirectoryName) 
            | System.IO.NotifyFilters.LastWrite) 
            | System.IO.NotifyFilters.LastAccess)));
            this.fsw.SynchronizingObject = this;
            // 
            // tmrCtrlFileUpdate
            // 
            this.tmrCtrlFileUpdate.Interval = 2000;
            this.tmrCtrlFileUpdate.Tick += new System.EventHandler(this.tmrCtrlFileUpdate_Tick);
            // 
            // lblDownloadBackup
            // 
            this.lblDownloadBackup.BackColor = System.Drawing.Color.White;
            this.lblDownloadBackup.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDownloadBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDownloadBackup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloadBackup.ForeColor = System.Drawing.Color.Red;
            this.lblDownloadBackup.Location = new System.Drawing.Point(0, 0);
            this.lblDownloadBackup.Name = "lblDownloadBackup";
            this.lblDownloadBackup.Size = new System.Drawing.Size(609, 17);
            this.lblDownloadBackup.TabIndex = 0;
            this.lblDownloadBackup.Text = "Scaricamento backup in corso...";
            this.lblDownloadBackup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDownloadBackup.Visible = false;
            // 
            // cmdGBSupporto
            // 
            this.cmdGBSupporto.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGBSupporto.Location = new System.Drawing.Point(27, 13);
            this.cmdGBSupporto.Name = "cmdGBSupporto";
            this.cmdGBSupporto.Size = new System.Drawing.Size(225, 35);
            this.cmdGBSupporto.TabIndex = 0;
            this.cmdGBSupporto.Text = "GB Supporto";
            this.cmdGBSupporto.UseVisualStyleBackColor = true;
            this.cmdGBSupporto.Click += new System.EventHandler(this.cmdGBSupporto_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlDx1);
            this.pnlMain.Controls.Add(this.pnlLogo);
            this.pnlMain.Controls.Add(this.grbxMessaggio);
            this.pnlMain.Controls.Add(this.pnlDx4);
            this.pnlMain.Controls.Add(this.lblDownloadBackup);
            this.pnlMain.Controls.Add(this.pnlDx3);
            this.pnlMain.Controls.Add(this.pnlDx2);
            this.pnlMain.Controls.Add(this.pnlSx);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(609, 486);
            this.pnlMain.TabIndex = 63;
            this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.ShadowControl_Paint);
            // 
            // pnlDx1
            // 
            this.pnlDx1.Controls.Add(this.cmdGBSupporto);
            this.pnlDx1.Location = new System.Drawing.Point(314, 22);
            this.pnlDx1.Name = "pnlDx1";
            this.pnlDx1.Size = new System.Drawing.Size(278, 60);
            this.pnlDx1.TabIndex = 1;
            // 
            // pnlLogo
            // 
            this.pnlLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.pnlLogo.BackgroundImage = global::GalmeTor.PelmeVik.Properties.Resources.GalmeTor_logo;
            this.pnlLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlLogo.Controls.Add(this.lblVersion);
            this.pnlLogo.Location = new System.Drawing.Point(20, 441);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(572, 45);
            this.pnlLogo.TabIndex = 6;
            // 
            // pnlDx4
            // 
            this.pnlDx4.Controls.Add(this.picControlloDisabilitato);
            this.pnlDx4.Controls.Add(this.lblControlloDisabilitato);
            this.pnlDx4.Controls.Add(this.picConnessioneScarsa);
            this.pnlDx4.Controls.Add(this.picConnessioneKO);
            this.pnlDx4.Controls.Add(this.picConnessioneOK);
            this.pnlDx4.Controls.Add(this.lblIndirizzoIpPubblico);
            this.pnlDx4.Controls.Add(this.lblQualitaConnessione);
            this.pnlDx4.Controls.Add(this.cmdAggiornaTest);
            this.pnlDx4.Controls.Add(this.ping1);
            this.pnlDx4.Controls.Add(this.ping2);
            this.pnlDx4.Controls.Add(this.ping3);
            this.pnlDx4.Controls.Add(this.ping4);
            this.pnlDx4.Controls.Add(this.lblVelocita);
            this.pnlDx4.Controls.Add(this.lblQualità);
            this.pnlDx4.Controls.Add(this.lblPing);
            this.pnlDx4.Location = new System.Drawing.Point(314, 287);
            this.pnlDx4.Name = "pnlDx4";
            this.pnlDx4.Size = new System.Drawing.Size(278, 84);
            this.pnlDx4.TabIndex = 4;
            // 
            // picControlloDisabilitato
            // 
            this.picControlloDisabilitato.Image = ((System.Drawing.Image)(resources.GetObject("picControlloDisabilitato.Image")));
            this.picControlloDisabilitato.Location = new System.Drawing.Point(217, 46);
            this.picControlloDisabilitato.Name = "picControlloDisabilitato";
            this.picControlloDisabilitato.Size = new System.Drawing.Size(29, 28);
            this.picControlloDisabilitato.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picControlloDisabilitato.TabIndex = 14;
            this.picControlloDisabilitato.TabStop = false;
            this.picControlloDisabilitato.Visible = false;
            // 
            // lblControlloDisabilitato
            // 
            this.lblControlloDisabilitato.AutoSize = true;
            this.lblControlloDisabilitato.BackColor = System.Drawing.Color.White;
            this.lblControlloDisabilitato.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlloDisabilitato.Location = new System.Drawing.Point(143, 10);
            this.lblControlloDisabilitato.Name = "lblControlloDisabilitato";
            this.lblControlloDisabilitato.Size = new System.Drawing.Size(120, 15);
            this.lblControlloDisabilitato.TabIndex = 13;
            this.lblControlloDisabilitato.Tag = "";
            this.lblControlloDisabilitato.Text = "controllo disabilitato";
            this.lblControlloDisabilitato.Visible = false;
            // 
            // picConnessioneScarsa
            // 
            this.picConnessioneScarsa.Image = ((System.Drawing.Image)(resources.GetObject("picConnessioneScarsa.Image")));
            this.picConnessioneScarsa.Location = new System.Drawing.Point(145, 46);
            this.picConnessioneScarsa.Name = "picConnessioneScarsa";
            this.picConnessioneScarsa.Size = new System.Drawing.Size(28, 28);
            this.picConnessioneScarsa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picConnessioneScarsa.TabIndex = 12;
            this.picConnessioneScarsa.TabStop = false;
            this.picConnessioneScarsa.Visible = false;
            // 
            // picConnessioneKO
            // 
            this.picConnessioneKO.Image = ((System.Drawing.Image)(resources.GetObject("picConnessioneKO.Image")));
            this.picConnessioneKO.Location = new System.Drawing.Point(182, 46);
            this.picConnessioneKO.Name = "picConnessioneKO";
            this.picConnessioneKO.Size = new System.Drawing.Size(29, 28);
            this.picConnessioneKO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picConnessioneKO.TabIndex = 11;
            this.picConnessioneKO.TabStop = false;
            this.picConnessioneKO.Visible = false;
            // 
            // picConnessioneOK
            // 
            this.picConnessioneOK.Image = ((System.Drawing.Image)(resources.GetObject("picConnessioneOK.Image")));
            this.picConnessioneOK.Location = new System.Drawing.Point(20, 40);
            this.picConnessioneOK.Name = "picConnessioneOK";
            this.picConnessioneOK.Size = new System.Drawing.Size(29, 28);
            this.picConnessioneOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picConnessioneOK.TabIndex = 10;
            this.picConnessioneOK.TabStop = false;
            this.picConnessioneOK.Visible = false;
            // 
            // lblIndirizzoIpPubblico
            // 
            this.lblIndirizzoIpPubblico.AutoSize = true;
            this.lblIndirizzoIpPubblico.BackColor = System.Drawing.Color.White;
            this.lblIndirizzoIpPubblico.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndirizzoIpPubblico.Location = new System.Drawing.Point(60, 56);
            this.lblIndirizzoIpPubblico.Name = "lblIndirizzoIpPubblico";
            this.lblIndirizzoIpPubblico.Size = new System.Drawing.Size(66, 13);
            this.lblIndirizzoIpPubblico.TabIndex = 9;
            this.lblIndirizzoIpPubblico.Text = "Indirizzo IP:";
            // 
            // pnlDx3
            // 
            this.pnlDx3.Controls.Add(this.cmdControlloRemoto);
            this.pnlDx3.Location = new System.Drawing.Point(314, 212);
            this.pnlDx3.Name = "pnlDx3";
            this.pnlDx3.Size = new System.Drawing.Size(278, 60);
            this.pnlDx3.TabIndex = 3;
            // 
            // pnlDx2
            // 
            this.pnlDx2.Controls.Add(this.cmdAvviaPagheGB);
            this.pnlDx2.Controls.Add(this.label7);
            this.pnlDx2.Location = new System.Drawing.Point(314, 97);
            this.pnlDx2.Name = "pnlDx2";
            this.pnlDx2.Size = new System.Drawing.Size(278, 100);
            this.pnlDx2.TabIndex = 2;
            // 
            // pnlSx
            // 
            this.pnlSx.Controls.Add(this.chkAssistenzaGB);
            this.pnlSx.Controls.Add(this.linePassword);
            this.pnlSx.Controls.Add(this.lineUtente);
            this.pnlSx.Controls.Add(this.picMostraPassword);
            this.pnlSx.Controls.Add(this.picCapsLock);
            this.pnlSx.Controls.Add(this.lblUtente);
            this.pnlSx.Controls.Add(this.pnlLogin);
            this.pnlSx.Controls.Add(this.lblWait);
            this.pnlSx.Controls.Add(this.pnlGestionePassword);
            this.pnlSx.Controls.Add(this.lblPassword);
            this.pnlSx.Controls.Add(this.cmdLogin);
            this.pnlSx.Controls.Add(this.chkSavePassword);
            this.pnlSx.Controls.Add(this.cmdTerminaSessione);
            this.pnlSx.Controls.Add(this.picIsOn);
            this.pnlSx.Controls.Add(this.cmdOpzioni);
            this.pnlSx.Controls.Add(this.lblStatoConnessione);
            this.pnlSx.Controls.Add(this.txtUtente);
            this.pnlSx.Controls.Add(this.txtPassword);
            this.pnlSx.Location = new System.Drawing.Point(20, 22);
            this.pnlSx.Name = "pnlSx";
            this.pnlSx.Size = new System.Drawing.Size(275, 350);
            this.pnlSx.TabIndex = 0;
            // 
            // chkAssistenzaGB
            // 
            this.chkAssistenzaGB.AutoSize = true;
            this.chkAssistenzaGB.BackColor = System.Drawing.Color.Transparent;
            this.chkAssistenzaGB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAssistenzaGB.Location = new System.Drawing.Point(18, 179);
            this.chkAssistenzaGB.Name = "chkAssistenzaGB";
            this.chkAssistenzaGB.Size = new System.Drawing.Size(168, 19);
            this.chkAssistenzaGB.TabIndex = 65;
            this.chkAssistenzaGB.Text = "Accedi come assistenza GB";
            this.chkAssistenzaGB.UseVisualStyleBackColor = false;
            this.chkAssistenzaGB.Visible = false;
            this.chkAssistenzaGB.CheckedChanged += new System.EventHandler(this.chkAssistenzaGB_CheckedChanged);
            // 
            // linePassword
            // 
            this.linePassword.BackColor = System.Drawing.Color.Black;
            this.linePassword.Location = new System.Drawing.Point(17, 175);
            this.linePassword.Name = "linePassword";
            this.linePassword.Size = new System.Drawing.Size(240, 1);
            this.linePassword.TabIndex = 7;
            // 
            // lineUtente
            // 
            this.lineUtente.BackColor = System.Drawing.Color.Black;
            this.lineUtente.Location = new System.Drawing.Point(20, 97);
            this.lineUtente.Name = "lineUtente";
            this.lineUtente.Size = new System.Drawing.Size(240, 1);
            this.lineUtente.TabIndex = 4;
            // 
            // picMostraPassword
            // 
            this.picMostraPassword.ErrorImage = null;
            this.picMostraPassword.Image = global::GalmeTor.PelmeVik.Properties.Resources.show;
            this.picMostraPassword.InitialImage = null;
            this.picMostraPassword.Location = new System.Drawing.Point(235, 151);
            this.picMostraPassword.Name = "picMostraPassword";
            this.picMostraPassword.Size = new System.Drawing.Size(23, 23);
            this.picMostraPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picMostraPassword.TabIndex = 64;
            this.picMostraPassword.TabStop = false;
            this.picMostraPassword.Tag = "Show";
            this.picMostraPassword.Click += new System.EventHandler(this.picMostraPassword_Click);
            // 
            // picCapsLock
            // 
            this.picCapsLock.ErrorImage = null;
            this.picCapsLock.Image = ((System.Drawing.Image)(resources.GetObject("picCapsLock.Image")));
            this.picCapsLock.InitialImage = null;
            this.picCapsLock.Location = new System.Drawing.Point(210, 150);
            this.picCapsLock.Name = "picCapsLock";
            this.picCapsLock.Size = new System.Drawing.Size(23, 23);
            this.picCapsLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCapsLock.TabIndex = 50;
            this.picCapsLock.TabStop = false;
            this.picCapsLock.Click += new System.EventHandler(this.picCapsLock_Click);
            // 
            // lblUtente
            // 
            this.lblUtente.AutoSize = true;
            this.lblUtente.BackColor = System.Drawing.Color.Transparent;
            this.lblUtente.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUtente.Location = new System.Drawing.Point(14, 50);
            this.lblUtente.Name = "lblUtente";
            this.lblUtente.Size = new System.Drawing.Size(62, 21);
            this.lblUtente.TabIndex = 1;
            this.lblUtente.Text = "Utente";
            // 
            // pnlLogin
            // 
            this.pnlLogin.Controls.Add(this.pictureBoxIcon);
            this.pnlLogin.Controls.Add(this.label4);
            this.pnlLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogin.Location = new System.Drawing.Point(0, 0);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new System.Drawing.Size(275, 44);
            this.pnlLogin.TabIndex = 0;
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon.Image")));
            this.pictureBoxIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxIcon.Location = new System.Drawing.Point(43, 5);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(54, 34);
            this.pictureBoxIcon.TabIndex = 18;
            this.pictureBoxIcon.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(94, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 21);
            this.label4.TabIndex = 0;
            this.label4.Text = "GB Cloud - Login";
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = true;
            this.lblWait.BackColor = System.Drawing.Color.White;
            this.lblWait.Font = new System.Drawing.Font("Segoe UI Semibold", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.lblWait.Location = new System.Drawing.Point(74, 52);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(117, 19);
            this.lblWait.TabIndex = 2;
            this.lblWait.Text = "verifica in corso...";
            this.lblWait.Visible = false;
            // 
            // pnlGestionePassword
            // 
            this.pnlGestionePassword.BackColor = System.Drawing.Color.Transparent;
            this.pnlGestionePassword.Controls.Add(this.lblPasswordDimenticata);
            this.pnlGestionePassword.Controls.Add(this.lblCambiaPassword);
            this.pnlGestionePassword.Location = new System.Drawing.Point(16, 264);
            this.pnlGestionePassword.Name = "pnlGestionePassword";
            this.pnlGestionePassword.Size = new System.Drawing.Size(130, 40);
            this.pnlGestionePassword.TabIndex = 11;
            // 
            // lblPasswordDimenticata
            // 
            this.lblPasswordDimenticata.AutoSize = true;
            this.lblPasswordDimenticata.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPasswordDimenticata.Location = new System.Drawing.Point(3, 22);
            this.lblPasswordDimenticata.Name = "lblPasswordDimenticata";
            this.lblPasswordDimenticata.Size = new System.Drawing.Size(119, 13);
            this.lblPasswordDimenticata.TabIndex = 1;
            this.lblPasswordDimenticata.TabStop = true;
            this.lblPasswordDimenticata.Text = "Password dimenticata";
            this.lblPasswordDimenticata.Click += new System.EventHandler(this.lblPasswordDimenticata_Click);
            // 
            // lblCambiaPassword
            // 
            this.lblCambiaPassword.AutoSize = true;
            this.lblCambiaPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblCambiaPassword.Location = new System.Drawing.Point(3, 3);
            this.lblCambiaPassword.Name = "lblCambiaPassword";
            this.lblCambiaPassword.Size = new System.Drawing.Size(105, 13);
            this.lblCambiaPassword.TabIndex = 0;
            this.lblCambiaPassword.TabStop = true;
            this.lblCambiaPassword.Text = "Modifica password";
            this.lblCambiaPassword.Click += new System.EventHandler(this.lblCambiaPassword_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(14, 126);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(82, 21);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "Password";
            // 
            // cmdLogin
            // 
            this.cmdLogin.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLogin.Location = new System.Drawing.Point(16, 198);
            this.cmdLogin.Name = "cmdLogin";
            this.cmdLogin.Size = new System.Drawing.Size(244, 35);
            this.cmdLogin.TabIndex = 8;
            this.cmdLogin.Text = "Entra";
            this.cmdLogin.UseVisualStyleBackColor = true;
            this.cmdLogin.Click += new System.EventHandler(this.cmdLogin_Click);
            // 
            // chkSavePassword
            // 
            this.chkSavePassword.AutoSize = true;
            this.chkSavePassword.BackColor = System.Drawing.Color.Transparent;
            this.chkSavePassword.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSavePassword.Location = new System.Drawing.Point(18, 239);
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Size = new System.Drawing.Size(106, 19);
            this.chkSavePassword.TabIndex = 10;
            this.chkSavePassword.Text = "Salva password";
            this.chkSavePassword.UseVisualStyleBackColor = false;
            // 
            // cmdTerminaSessione
            // 
            this.cmdTerminaSessione.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdTerminaSessione.Location = new System.Drawing.Point(16, 198);
            this.cmdTerminaSessione.Name = "cmdTerminaSessione";
            this.cmdTerminaSessione.Size = new System.Drawing.Size(244, 35);
            this.cmdTerminaSessione.TabIndex = 9;
            this.cmdTerminaSessione.Text = "Termina sessione";
            this.cmdTerminaSessione.UseVisualStyleBackColor = true;
            this.cmdTerminaSessione.Click += new System.EventHandler(this.cmdTerminaSessione_Click);
            // 
            // picIsOn
            // 
            this.picIsOn.BackColor = System.Drawing.Color.Transparent;
            this.picIsOn.ErrorImage = null;
            this.picIsOn.Image = global::GalmeTor.PelmeVik.Properties.Resources.connected;
            this.picIsOn.InitialImage = null;
            this.picIsOn.Location = new System.Drawing.Point(16, 315);
            this.picIsOn.Name = "picIsOn";
            this.picIsOn.Size = new System.Drawing.Size(24, 24);
            this.picIsOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIsOn.TabIndex = 20;
            this.picIsOn.TabStop = false;
            // 
            // lblStatoConnessione
            // 
            this.lblStatoConnessione.AutoSize = true;
            this.lblStatoConnessione.BackColor = System.Drawing.Color.Transparent;
            this.lblStatoConnessione.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatoConnessione.ForeColor = System.Drawing.Color.Black;
            this.lblStatoConnessione.Location = new System.Drawing.Point(43, 317);
            this.lblStatoConnessione.Name = "lblStatoConnessione";
            this.lblStatoConnessione.Size = new System.Drawing.Size(65, 17);
            this.lblStatoConnessione.TabIndex = 12;
            this.lblStatoConnessione.TabStop = true;
            this.lblStatoConnessione.Text = "Connesso";
            this.lblStatoConnessione.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtUtente
            // 
            this.txtUtente.BackColor = System.Drawing.Color.White;
            this.txtUtente.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUtente.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUtente.Location = new System.Drawing.Point(20, 74);
            this.txtUtente.Name = "txtUtente";
            this.txtUtente.Size = new System.Drawing.Size(240, 22);
            this.txtUtente.TabIndex = 3;
            this.txtUtente.Enter += new System.EventHandler(this.txtUtente_Enter);
            this.txtUtente.Leave += new System.EventHandler(this.txtUtente_Leave);
            // 
            // txtPassword
            // 
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(20, 152);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '•';
            this.txtPassword.Size = new System.Drawing.Size(240, 22);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.Enter += new System.EventHandler(this.txtPassword_Enter);
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            this.txtPassword.Leave += new System.EventHandler(this.txtPassword_Leave);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(609, 516);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lbLinkSite);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GalmeTor | CloudStart";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_FormClosing);
            this.Shown += new System.EventHandler(this.frm_Shown);
            this.Move += new System.EventHandler(this.frm_Move);
            this.contextMenuStrip.ResumeLayout(false);
            this.grbxMessaggio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fsw)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlDx1.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            this.pnlLogo.PerformLayout();
            this.pnlDx4.ResumeLayout(false);
            this.pnlDx4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picControlloDisabilitato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnessioneScarsa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnessioneKO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnessioneOK)).EndInit();
            this.pnlDx3.ResumeLayout(false);
            this.pnlDx2.ResumeLayout(false);
            this.pnlSx.ResumeLayout(false);
            this.pnlSx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMostraPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCapsLock)).EndInit();
            this.pnlLogin.ResumeLayout(false);
            this.pnlLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.pnlGestionePassword.ResumeLayout(false);
            this.pnlGestionePassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIsOn)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Label label7;
        private Button cmdControlloRemoto;
        private Label lblVersion;
        private Timer timerCheckSession;
        private ComboBox cboServer;
        private Label lblServer;
        private ComboBox cboMonitor;
        private Label lblMonitor;
        private TextBox ping4;
        private TextBox ping3;
        private TextBox ping2;
        private TextBox ping1;
        private Label lblQualitaConnessione;
        private ToolTip toolTip;
        private Timer tmrConnessione;
        private Label lblVelocita;
        private Label lblPing;
        private Label lblQualità;
        private Button cmdAggiornaTest;
        private Button cmdOpzioni;
        private Button button4;
        private Timer tmrCapsLock;
        private Label lblMessaggioAttenzione;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem opzioniToolStripMenuItem;
        private ToolStripMenuItem controllaAggiornamentiToolStripMenuItem;
        private ToolStripMenuItem esciToolStripMenuItem;
        private GroupBox grbxMessaggio;
        private Label lbLinkSite;
        private FileSystemWatcher fsw;
        private Timer tmrCtrlFileUpdate;
        private List<string> lstFileModificati;
        private Label lblDownloadBackup;
        private Panel pnlMain;
        private Panel pnlDx1;
        private Panel pnlDx4;
        private Panel pnlDx3;
        private Panel pnlDx2;
        private Panel pnlSx;
        private Label lblIndirizzoIpPubblico;
        private PictureBox picConnessioneScarsa;
        private PictureBox picConnessioneKO;
        private PictureBox picConnessioneOK;
        private CheckBox chkAssistenzaGB;
        private Label linePassword;
        private Label lineUtente;
        private PictureBox picMostraPassword;
        private PictureBox picCapsLock;
        private Label lblUtente;
        private Panel pnlLogin;
        private PictureBox pictureBoxIcon;
        private Label label4;
        private Label lblWait;
        private Panel pnlGestionePassword;
        private LinkLabel lblPasswordDimenticata;
        private LinkLabel lblCambiaPassword;
        private Label lblPassword;
        private Button cmdLogin;
        private CheckBox chkSavePassword;
        private Button cmdTerminaSessione;
        private PictureBox picIsOn;
        private Label lblStatoConnessione;
        private TextBox txtUtente;
        private TextBox txtPassword;
        private Button cmdGBSupporto;
        private Panel pnlLogo;
        private Label lblControlloDisabilitato;
        private PictureBox picControlloDisabilitato;
        #endregion
    }
}
