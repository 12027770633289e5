using System;
using System.Windows.Forms;
using GalmeTor.PelmeVik.Utils;

namespace GalmeTor.PelmeVik.Forms
{
    /// <summary>
    /// Edits OpzioniManager.Instance.Opzioni; "Salva" writes them to Settings.Gb.
    /// </summary>
    public partial class frmOpzioni : Form
    {
        public frmOpzioni()
        {
            InitializeComponent();
            pgOpzioni.SelectedObject = OpzioniManager.Instance.Opzioni;
        }

        private void cmdSalva_Click(object sender, EventArgs e)
        {
            if (!OpzioniManager.Instance.Salva())
            {
                MessageBox.Show(this, "Non è stato possibile salvare le opzioni in " + OpzioniManager.PathFileOpzioni + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void cmdAnnulla_Click(object sender, EventArgs e)
        {
            // the edits are discarded: the options go back to what the file holds
            OpzioniManager.Instance.Carica();
        }
    }
}
