// Stand-in for the remote-desktop ActiveX client control (Windows only): just the members that
// PelmeVik's frmLauncher calls. Connect() opens a TCP connection to Server:RDPPort and keeps it
// while connected; the control shows its state as text instead of a remote desktop.
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

namespace AxMSTSCLib
{
    public class AdvancedSettings
    {
        public int RDPPort { get; set; } = 3389;
        public string ClearTextPassword { get; set; }
    }

    public class SecuredSettings
    {
        public string StartProgram { get; set; }
        public string WorkDir { get; set; }
    }

    public class AxMsRdpClient9NotSafeForScripting : Control
    {
        private TcpClient _connessione;

        public string Server { get; set; }
        public string UserName { get; set; }
        public string Domain { get; set; }
        public AdvancedSettings AdvancedSettings9 { get; } = new AdvancedSettings();
        public SecuredSettings SecuredSettings { get; } = new SecuredSettings();

        /// <summary>1 while connected, 0 otherwise, as the real control reports it.</summary>
        public short Connected => (short)(_connessione != null && _connessione.Connected ? 1 : 0);

        public event EventHandler OnConnected;
        public event EventHandler OnDisconnected;

        public AxMsRdpClient9NotSafeForScripting()
        {
            BackColor = Color.FromArgb(0, 78, 140);
            ForeColor = Color.White;
            Text = "Non connesso";
        }

        /// <summary>
        /// Unlike the real control, which connects asynchronously and shows the remote session,
        /// this stub opens a plain TCP connection on the calling thread and only draws its state as
        /// text.
        /// </summary>
        public void Connect()
        {
            try
            {
                _connessione = new TcpClient();
                _connessione.Connect(Server, AdvancedSettings9.RDPPort);
                Text = $"Connesso a {Server}:{AdvancedSettings9.RDPPort} come {Domain}\\{UserName}, programma {SecuredSettings.StartProgram} in {SecuredSettings.WorkDir}";
                Invalidate();
                OnConnected?.Invoke(this, EventArgs.Empty);
            }
            catch (SocketException ex)
            {
                Disconnect();
                Text = $"Connessione a {Server}:{AdvancedSettings9.RDPPort} non riuscita: {ex.Message}";
            }
        }

        public void Disconnect()
        {
            if (_connessione == null)
                return;
            _connessione.Close();
            _connessione = null;
            Text = "Disconnesso";
            Invalidate();
            OnDisconnected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The real RequestClose returns a close status; this one returns nothing and always
        /// disconnects at once.
        /// </summary>
        public void RequestClose()
        {
            Disconnect();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _connessione?.Close();
            base.Dispose(disposing);
        }
    }
}
