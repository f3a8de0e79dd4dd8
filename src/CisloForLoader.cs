#region using

using System;
using System.Windows.Forms;

#endregion

namespace PelvoDor
{
    /// <summary>
    /// Dotaz na číslo nového zvířete v PictureLoader. Po OK je nové zvíře na konci
    /// PictureLoader.SeznamPanelu, Storno nic nepřidá.
    /// </summary>
    public partial class CisloForLoader : Form
    {
        public CisloForLoader()
        {
            InitializeComponent();
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            uint cislo;
            if (!uint.TryParse(tbCislo.Text, out cislo))
            {
                MessageBox.Show("Zadejte číslo zvířete.", "Chybné zadání", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Číslo se doplní nulami na sedm míst jako v názvech adresářů zvířat (viz Prohlizec.NajdiAdresar).
            PictureLoader.SeznamPanelu.Add(new DataPanelu(tbCislo.Text.PadLeft(7, '0')));
            DialogResult = DialogResult.OK;
        }
    }
}
