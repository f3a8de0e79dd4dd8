/*
 * Shows the dgwPodniky and dgwSkupiny tables in editable grids and saves them to config.xml under
 * Documents\Quavito. On save, each grid row with both cells filled is checked and turned into an
 * XML element in one buffer, and any error found stops the write. If there are no errors, the file
 * is rebuilt around that buffer and the form closes. The Nouzový režim checkbox sets the shared
 * Variables.NouzovyRezim flag, asking for confirmation before turning it on.
 */
#region using

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;

#endregion

namespace PelvoDor
{
    public partial class Nastaveni : Form
    {
        public static bool SeznamExistuje;
        public DataTable dtPodniky;
        public DataTable dtSkupiny;

        /// <summary>
        /// The grids generate their columns from the bound tables. The header lines index those
        /// columns by name, so the podniky table must have id and jmeno columns, and the skupiny
        /// table must have cislo and jmeno columns.
        /// </summary>
        public Nastaveni(DataTable dtPodniky, DataTable dtSkupiny)
        {
            InitializeComponent();
            // All three help pictures share the MainForm.pbHelpClick handler.
            pbSeznamPodniku.Click += MainForm.pbHelpClick;
            pbSeznamSkupin.Click += MainForm.pbHelpClick;
            pbNouzovyRezim.Click += MainForm.pbHelpClick;

            this.dgwPodniky.DataSource = dtPodniky;
            this.dgwSkupiny.DataSource = dtSkupiny;
            this.dgwPodniky.Columns["id"].HeaderText = "Číslo podniku";
            this.dgwPodniky.Columns["jmeno"].HeaderText = "Jméno podniku";
            this.dgwSkupiny.Columns["cislo"].HeaderText = "Číslo";
            this.dgwSkupiny.Columns["jmeno"].HeaderText = "Jméno";
        }

        private void BtnSaveSettingClick(object sender, EventArgs e)
        {
            var zakladniSlozka = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string pathAppData = zakladniSlozka + @"\Quavito\config.xml";
            // Holds both lists. The opening skupiny tag and the closing podniky tag are written
            // around this buffer later, so the text starts inside skupiny and ends inside podniky.
            StringBuilder writerSkupiny = new StringBuilder();
            bool chyba = false;
            string textChyby = "";
            // A row where either cell is null is skipped completely: it is neither checked nor
            // written.
            foreach (DataGridViewRow dgvr in dgwSkupiny.Rows)
            {
                if (dgvr.Cells["jmeno"].Value != null &&
                    dgvr.Cells["cislo"].Value != null)
                {
                    if (dgvr.Cells["cislo"].Value.ToString().Length < 1)
                    {
                        textChyby = textChyby + "Prázdné číslo skupiny " + Convert.ToString(dgvr.Cells["jmeno"].Value);
                        chyba = true;
                    }
                    else if (Convert.ToUInt32(dgvr.Cells["cislo"].Value) > 99)
                    {
                        textChyby = textChyby + "Číslo skupiny je nejvýše dvoumístné: " + Convert.ToString(dgvr.Cells["jmeno"].Value);
                        chyba = true;
                    }

                    if (dgvr.Cells["jmeno"].Value.ToString().Length < 1)
                    {
                        textChyby = textChyby + "Prázdné jméno skupiny " + dgvr.Cells["cislo"].Value;
                        chyba = true;
                    }

                    // The element is added even when the row has errors. Errors only stop the file
                    // write at the end. The name is XML-escaped and the number is written as its
                    // ToString text.
                    writerSkupiny.AppendLine("\t\t<skupina jmeno=\"" + SecurityElement.Escape(dgvr.Cells["jmeno"].Value.ToString()) + "\" cislo=\"" + dgvr.Cells["cislo"].Value + "\"/>");
                }
            }
            // Closes the skupiny list and opens the podniky list inside the buffer.
            writerSkupiny.AppendLine("\t</skupiny>");
            writerSkupiny.AppendLine("\t<podniky>");
            foreach (DataGridViewRow dgvr in dgwPodniky.Rows)
            {
                if (dgvr.Cells["jmeno"].Value != null &&
                    dgvr.Cells["id"].Value != null)
                {
                    if (dgvr.Cells["id"].Value.ToString().Length < 1)
                    {
                        textChyby = textChyby + "Prázdné číslo podniku u podniku " + dgvr.Cells["jmeno"].Value;
                        chyba = true;
                    }

                    if (dgvr.Cells["jmeno"].Value.ToString().Length < 1)
                    {
                        textChyby = textChyby + "Prázdné jméno podniku s číslem " + dgvr.Cells["id"].Value;
                        chyba = true;
                    }

                    // Only eight digits pass. An empty number also fails here, giving two
                    // messages.
                    if (dgvr.Cells["id"].Value.ToString().Length != 8 || !dgvr.Cells["id"].Value.ToString().All(char.IsDigit))
                    {
                        textChyby = textChyby + "Číslo podniku musí být osmimístné. Chyba u podniku " + dgvr.Cells["jmeno"].Value;
                        chyba = true;
                    }

                    writerSkupiny.AppendLine("\t\t<podnik jmeno=\"" + SecurityElement.Escape(dgvr.Cells["jmeno"].Value.ToString()) + "\" cislo=\"" + dgvr.Cells["id"].Value + "\" />");
                }
            }

            // When any error was found, all collected messages appear in one box. The form stays
            // open and the file is left untouched.
            if (chyba == true)
            {
                MessageBox.Show(textChyby, "Chyba v zadaných datech", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // Overwrites the whole file. The Quavito folder under Documents must already
                // exist.
                StreamWriter writer = new StreamWriter(pathAppData, false, Encoding.UTF8);
                writer.WriteLine("<?xml version=\"1.0\"?>");
                writer.WriteLine("<config>");
                // The program path is escaped because it sits inside element text.
                writer.WriteLine("\t<adresa_programu>" + SecurityElement.Escape(Variables.cesta_programu) + "</adresa_programu>");
                // This line is written unchanged on every save, whatever the grids contain.
                writer.WriteLine("\t<rovnice konstanta=\"63,87\" spek1=\"0,447\" spek2=\"0,510\" sval=\"0,128\" />");
                writer.WriteLine("\t<skupiny>");
                writer.WriteLine(writerSkupiny.ToString());
                writer.WriteLine("\t</podniky>");
                writer.WriteLine("</config>");
                writer.Close();
                // The form closes only after a successful write.
                Close();
            }
        }

        private void ChbNouzovyRezimCheckedChanged(object sender, EventArgs e)
        {
            if (chbNouzovyRezim.Checked)
            {
                DialogResult dr = MessageBox.Show("Spoštíte nouzový režim, který vyřadí automatické zpracování obrázků. " + Environment.NewLine + "Všechny obrázky bude nutno projít a zanalyzovat ručně! " + Environment.NewLine + Environment.NewLine + "Opravdu chcete zapnout tento režim?", "Nouzový režim", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes)
                {
                    Variables.NouzovyRezim = true;
                }
                else
                {
                    Variables.NouzovyRezim = false;
                    // Unchecking the box raises CheckedChanged again. That nested call takes the
                    // else branch and sets the flag to false once more, so the result is the same.
                    chbNouzovyRezim.Checked = false;
                }
            }
            else
            {
                Variables.NouzovyRezim = false;
            }
        }
    }
}
