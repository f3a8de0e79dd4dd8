/*
 * Shows one day's measurement results in an editable grid bound to a private copy of
 * Variables.dtVysledky, and writes that copy back only when MainForm.KontrolaDat accepts the rows.
 * Validating a row after editing spek1, spek2 or sval recalculates lm through MainForm.VypocetLM.
 * Starting an edit in the first displayed column fills in the photo directory through
 * Prohlizec.NajdiAdresar. Saving also stores the picker's date in Variables.datum as yyMMdd, which
 * the Excel export later reads for its file name. Two static helpers empty a directory and copy a
 * directory tree, renaming SMP to OB.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace PelvoDor
{
    public class Vysledky : Form
    {
        private DataTable dt_copy; //z tabulky se udělá kopie, která se pak sama porovnává, před uložením
        private System.ComponentModel.IContainer components;
        private DataGridView dgVysledky;
        private Label label1;
        private DateTimePicker datePickerMereni;
        private Button btnUloz;
        private Button btnSaveXls;
        private PictureBox pbVysledky; 
        
        /// <summary>
        /// datum must be at least six digits in yyMMdd form: the first two are the year after 2000,
        /// then the month, then the day.
        /// </summary>
        public Vysledky(string datum)
        {
            InitializeComponent();
            // rozložení po přizpůsobení velikosti písmu, handler proběhl už uvnitř InitializeComponent
            VysledkyResize(this, EventArgs.Empty);
            // The help icon uses the handler shared with MainForm.
            pbVysledky.Click += MainForm.pbHelpClick;
            
            // The grid edits only this copy, so Variables.dtVysledky stays unchanged until
            // BtnUlozClick accepts the data.
            dt_copy = Variables.dtVysledky.Copy();
            datePickerMereni.Value = new DateTime(Convert.ToInt32("20" + datum.Substring(0, 2)), Convert.ToInt32(datum.Substring(2, 2)), Convert.ToInt32(datum.Substring(4, 2)));
            dgVysledky.DataSource = dt_copy;

            dgVysledky.Columns["id"].HeaderText = "Číslo zvířete";
            dgVysledky.Columns["id"].Width = 80;

            dgVysledky.Columns["vaha"].HeaderText = "Váha"; 
            dgVysledky.Columns["vaha"].Width = 50;
            dgVysledky.Columns["spek1"].HeaderText = "Špek 1";
            dgVysledky.Columns["spek1"].Width = 50;
            dgVysledky.Columns["spek2"].HeaderText = "Špek 2";
            dgVysledky.Columns["spek2"].Width = 50;
            dgVysledky.Columns["sval"].HeaderText = "Sval";
            dgVysledky.Columns["sval"].Width = 50;
            dgVysledky.Columns["lm"].HeaderText = "% LM"; 
            dgVysledky.Columns["lm"].Width = 80;
            // lm is only ever computed from spek1, spek2 and sval, so the user cannot type it.
            dgVysledky.Columns["lm"].ReadOnly = true; 
            dgVysledky.Columns["trznice"].HeaderText = "Tržnice";
            dgVysledky.Columns["trznice"].Width = 50;

            // The photo path is kept for lookups but is never shown.
            dgVysledky.Columns["adresar"].Visible = false;
            dgVysledky.Columns["zpracuj"].HeaderText = "Ulož";

            dgVysledky.Columns["zpracuj"].Width = 30;

            // Handling DataError replaces the grid's default exception dialog with a short
            // message, and the rejected value is not committed.
            dgVysledky.DataError += new DataGridViewDataErrorEventHandler(dgVysledky_DataError);
        }

        void dgVysledky_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Chybně zadaný údaj.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void BtnUlozClick(object sender, EventArgs e)
        {
            // This builds yyMMdd by taking the last two digits of the four-digit year and
            // zero-padding the month and day, so month 3 gives "03" and month 11 stays "11".
            Variables.datum = (datePickerMereni.Value.Year).ToString().Substring(2);

            int m = datePickerMereni.Value.Month;
            if (m < 10)
            {
                Variables.datum = Variables.datum + "0";
            }
            Variables.datum = Variables.datum + m;

            int d = datePickerMereni.Value.Day;
            if (d < 10)
            {
                Variables.datum = Variables.datum + "0";
            }
            Variables.datum = Variables.datum + d;

            // Once one row fails the check, later rows are not checked, but the loop still
            // recalculates lm for every row.
            bool maZaznam = true; // kontrola zda je zadaný údaj správně
            foreach (DataRow r in dt_copy.Rows) // Kontrola vstupních dat
            {
                uint cislo = Convert.ToUInt32(r["id"]);
                double vaha = Convert.ToDouble(r["vaha"]);
                double spek1 = Convert.ToDouble(r["spek1"]);
                double spek2 = Convert.ToDouble(r["spek2"]);
                double sval = Convert.ToDouble(r["sval"]);
                double lm = Convert.ToDouble(r["lm"]);
                byte trz = Convert.ToByte(r["trznice"]);
                
                if (maZaznam) //pokud v controlleru není chyba
                {
                    maZaznam = MainForm.KontrolaDat(cislo, vaha, spek1, spek2, sval, trz, true);

                    // Rows that KontrolaDat flags are merged back into the copy and then cleared,
                    // so each row's check starts with an empty error table.
                    if (Variables.dtChybneVysledky.Rows.Count > 0)// pokud tam jsou chyby
                    {
                        MainForm.SlouceniVysledku(dt_copy);
                        Variables.dtChybneVysledky.Clear();
                        dgVysledky.Refresh();
                    }
                }

                r["lm"] = MainForm.VypocetLM(spek1, spek2, sval);//přepočítat lm 
            }

            // If any check failed, the form stays open and the edits stay in dt_copy for the user
            // to correct.
            if (maZaznam)
            {
                Variables.dtVysledky = dt_copy.Copy();
                Close();
            }
        }

        //otevře fotku

        void DgVysledkyRowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reads the clicked row's values to pass to the photo viewer, which is shown modally.
            uint cislo = Convert.ToUInt32(dgVysledky.Rows[e.RowIndex].Cells["id"].Value);
            double vaha = Convert.ToDouble(dgVysledky.Rows[e.RowIndex].Cells["vaha"].Value);
            double spek1 = Convert.ToDouble(dgVysledky.Rows[e.RowIndex].Cells["spek1"].Value);
            double spek2 = Convert.ToDouble(dgVysledky.Rows[e.RowIndex].Cells["spek2"].Value);
            double sval = Convert.ToDouble(dgVysledky.Rows[e.RowIndex].Cells["sval"].Value);
            byte trz = Convert.ToByte(dgVysledky.Rows[e.RowIndex].Cells["trznice"].Value);

            string cesta = dgVysledky.Rows[e.RowIndex].Cells["adresar"].Value.ToString();
            Prohlizec prohlizec = new Prohlizec(cesta, cislo, vaha, spek1, spek2, sval, trz);
            prohlizec.ShowDialog();
            
            // prepocitat
            MainForm.SlouceniVysledku(dt_copy);
            // After the viewer closes, the copy is merged and redrawn in case the viewer changed
            // results.
            dgVysledky.Refresh();
        }

        /// <summary>
        /// Empties destDirName but keeps the folder itself. Files are deleted first, then each
        /// subdirectory with its contents. A missing or already empty directory is left untouched.
        /// Any failure is reported through MainForm.Chyba and the rest is not deleted.
        /// </summary>
        public static void ClearDirectory(string destDirName)
        {
            if (Directory.Exists(destDirName)) //složka existuje
            {
                if (!MainForm.IsDirectoryEmpty(destDirName)) //není prázdná
                {
                    try
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(destDirName);

                        foreach (FileInfo file in directoryInfo.GetFiles())
                        {
                            file.Delete();
                        }

                        foreach (DirectoryInfo subDirectory in directoryInfo.GetDirectories())
                        {
                            subDirectory.Delete(true);
                        }
                    }
                    catch (Exception)
                    {
                        MainForm.Chyba("Nepodařilo se smazat staré soubory. Pokuste se ukončit ostatní programy, které by je mohli používat a pokuste se načíst měření znovu.", true);
                    }
                }              
            }         
        }

        /// <summary>
        /// Recursively copies sourceDirName into destDirName, overwriting existing files. Every
        /// occurrence of "SMP" in a file or folder name becomes "OB", so "SMP01.jpg" is copied as
        /// "OB01.jpg". Subfolders are handled by calling this method again with the renamed target
        /// path.
        /// </summary>
        public static void ProcessDirectory(string sourceDirName, string destDirName)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            try
            {
                if (!Directory.Exists(destDirName)) // If the destination directory doesn't exist, create it. 
                    Directory.CreateDirectory(destDirName);
            }
            catch
            {
                MainForm.Chyba("Nepodařilo se vytvořit adresář. Zkontrolujte práva k zápisu.", true);
            }

            // If the source directory does not exist, report an error.
            if (!dir.Exists)
            {
                MainForm.Chyba("Zdrojový adresář nebyl nalezen: " + sourceDirName, true);
            }
            // GetDirectories throws if the source does not exist.
            DirectoryInfo[] dirs = dir.GetDirectories();

            // Get the file contents of the directory to copy.
            FileInfo[] files = dir.GetFiles();

            foreach (FileInfo file in files)// Copy each file and change its name
            {
                string sNewFileName = file.Name;
                // Replace changes every occurrence, not only the first.
                if (sNewFileName.Contains("SMP"))
                {
                    sNewFileName = sNewFileName.Replace("SMP", "OB");
                }
                string sTempPath = Path.Combine(destDirName, sNewFileName);

                file.CopyTo(sTempPath, true);
            }

            // Copies all the subdirectories.
            foreach (DirectoryInfo subdir in dirs)
            {
                string sNewPath = "";
                if (subdir.Name.ToString().Contains("SMP"))
                {
                    sNewPath = Path.Combine(destDirName, subdir.Name.Replace("SMP", "OB"));
                }
                else
                {
                    sNewPath = Path.Combine(destDirName, subdir.Name);
                }
                ProcessDirectory(subdir.FullName, sNewPath);
            }
        }

        //Po yadání hodonot do dropgridu přepočítá lejan a vepíše do pole v dropgridu a v datatable
        void DgVysledkyRowValidated(object sender, DataGridViewCellEventArgs data)
        {
            int cislo_radku = data.RowIndex;
            int cislo_sloupce = data.ColumnIndex;

            // These are column indexes of the bound table's order. Reordering dt_copy columns
            // means changing these numbers. The grid may be sorted, so the row is taken from the
            // grid row's bound item.
            if (cislo_sloupce == 2 || cislo_sloupce == 3 || cislo_sloupce == 4)
            {
                // The row comes from the bound DataRowView, so lm is written into dt_copy and the
                // grid shows it after the refresh.
                DataRow chbovy = ((DataRowView)dgVysledky.Rows[cislo_radku].DataBoundItem).Row;
                double spek1 = Convert.ToDouble(chbovy["spek1"]);
                double spek2 = Convert.ToDouble(chbovy["spek2"]);
                double sval = Convert.ToDouble(chbovy["sval"]);
                chbovy["lm"] = MainForm.VypocetLM(spek1, spek2, sval);

                dgVysledky.Refresh();
            }
        }

        //vyhledá složku v databázi quavito pokud žádná neexistuje najde v data/ToCheck/
        //může být použita na začátku editace, v envetu rowChange
        void DgVysledkyCellBeginEdit(object sender, DataGridViewCellCancelEventArgs cell)
        {
            int radek = cell.RowIndex;

            // Only rows that exist in the table are handled.
            if (radek < dt_copy.Rows.Count)
            {
                // Podle zobrazeného řádku, mřížka může být seřazená jinak než tabulka.
                DataRow zvire = ((DataRowView)dgVysledky.Rows[radek].DataBoundItem).Row;
                string zvire_id = zvire["id"].ToString();

                // Only an edit that starts in the first displayed column triggers the search, and
                // an existing path is never overwritten.
                if (cell.ColumnIndex == 0)
                {
                    string adresar = "";
                    if (zvire["adresar"].ToString() == "")
                    {
                        adresar = Prohlizec.NajdiAdresar(zvire_id, 0, "data\\");

                        if (adresar.Length < 7)//7 je minimální délka adresy, kdyžadresa neobsahuje zvíře jsou tam místo něj 0000000
                        {
                            // If the main data folder gives no usable path, the ToCheck folder is
                            // searched instead.
                            adresar = Prohlizec.NajdiAdresar(zvire_id, 0, "data\\ToCheck\\");
                        }

                        // připíše cestu k fotce, pokud existuje a pokud už nějaka ni je není tak ji nepřepíše
                        zvire["adresar"] = adresar;
                    }
                }
            }
        }

        // zareaguje na změnu velikostí okna, přeskládá ovládací prvky
        void VysledkyResize(object sender, EventArgs e)
        {
            // Controls follow the window edges. Both buttons stay 82 px above the bottom, and the
            // grid keeps a 72 px horizontal and 171 px vertical margin. At the minimum size of
            // 572x524, the grid is 500x353.
            int sirka_okna = this.Width;
            int vyska_okna = this.Height;
            
            btnUloz.Location = new Point((sirka_okna / 2) - 73, vyska_okna - 82);
            btnSaveXls.Location = new Point(sirka_okna - 185, vyska_okna - 82);
            dgVysledky.Size = new Size(sirka_okna - 72, vyska_okna - 171);
        }

        void SaveExcelFile(object sender, EventArgs e)
        {
            try
            {
                // The target folder is created if needed. The file name comes from
                // Variables.datum, so it reflects the last date saved or set elsewhere.
                string cesta = Variables.AdresaProUkladani + "//hlaseni//";
                if (!Directory.Exists(cesta))
                {
                    Directory.CreateDirectory(cesta);
                }

                using (XLWorkbook workbook = new XLWorkbook())
                {
                    workbook.Worksheets.Add(dt_copy, "Quavito");
                    IXLWorksheet worksheet = workbook.Worksheet(1);
                    // After the first delete the next column shifts left, so deleting column 8
                    // twice removes the eighth and ninth columns of the exported table.
                    worksheet.Column(8).Delete();
                    worksheet.Column(8).Delete();

                    // The parts of the yyMMdd string give a name of the form dd-MM-Podnik.xlsx.
                    workbook.SaveAs(cesta + Variables.datum.Substring(4, 2) + "-" + Variables.datum.Substring(2, 2) + "-" + Variables.Podnik + ".xlsx");
                    MessageBox.Show("Soubor byl uložen.", "Ukládání", 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
                // Any failure, including creating the folder, ends up here with one message.
                MainForm.Chyba("Nepodařilo se uložit excelový soubor! Soubor je možná používán jiným programem.", false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components before the base form disposes its controls.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls and connects the grid, button and resize events.
        /// EditOnEnter makes a cell enter edit mode as soon as it is selected, which raises
        /// CellBeginEdit. Adding and deleting rows is turned off, so the grid always matches the
        /// table's rows.
        /// </summary>
        void InitializeComponent()
        {
            var resEditor = new System.ComponentModel.ComponentResourceManager(typeof(Vysledky));
            
            this.dgVysledky = new DataGridView();
            this.label1 = new Label();
            this.datePickerMereni = new DateTimePicker();
            this.btnUloz = new Button();
            this.btnSaveXls = new Button();
            this.pbVysledky = new PictureBox();
            
            ((System.ComponentModel.ISupportInitialize)(this.dgVysledky)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVysledky)).BeginInit();
            SuspendLayout();
            //
            // dgVysledky
            //
            this.dgVysledky.AllowUserToAddRows = false;
            this.dgVysledky.AllowUserToDeleteRows = false;
            this.dgVysledky.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVysledky.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgVysledky.Location = new Point(29, 74);
            this.dgVysledky.Name = "dgVysledky";
            this.dgVysledky.Size = new Size(502, 356);
            this.dgVysledky.TabIndex = 0;
            this.dgVysledky.CellBeginEdit += DgVysledkyCellBeginEdit;
            this.dgVysledky.RowHeaderMouseClick += DgVysledkyRowHeaderMouseClick;
            this.dgVysledky.RowValidated += DgVysledkyRowValidated;
            //
            // label1
            //
            this.label1.Location = new Point(30, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(134, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "Datum měření";
            //
            // datePickerMereni
            //
            this.datePickerMereni.Location = new Point(118, 20);
            this.datePickerMereni.Name = "datePickerMereni";
            this.datePickerMereni.Size = new Size(200, 20);
            this.datePickerMereni.TabIndex = 3;
            //
            // btnUloz
            //
            this.btnUloz.Location = new Point(227, 450);
            this.btnUloz.Name = "btnUloz";
            this.btnUloz.Size = new Size(113, 31);
            this.btnUloz.TabIndex = 4;
            this.btnUloz.Text = "Ulož ";
            this.btnUloz.UseVisualStyleBackColor = true;
            this.btnUloz.Click += BtnUlozClick;
            //
            // btnSaveXls
            //
            this.btnSaveXls.Location = new Point(418, 450);
            this.btnSaveXls.Margin = new Padding(2);
            this.btnSaveXls.Name = "btnSaveXls";
            this.btnSaveXls.Size = new Size(113, 31);
            this.btnSaveXls.TabIndex = 5;
            this.btnSaveXls.Text = "Ulož jako xls";
            this.btnSaveXls.UseVisualStyleBackColor = true;
            this.btnSaveXls.Click += SaveExcelFile;
            //
            // pbVysledky
            //
            this.pbVysledky.Cursor = Cursors.Help;
            this.pbVysledky.Image = (Image)resEditor.GetObject("pbVysledky.Image");
            this.pbVysledky.Location = new Point(526, 12);
            this.pbVysledky.Name = "pbVysledky";
            this.pbVysledky.Size = new Size(20, 20);
            this.pbVysledky.TabIndex = 8;
            this.pbVysledky.TabStop = false;
            //
            // Vysledky
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(558, 491);
            this.Controls.Add(this.pbVysledky);
            this.Controls.Add(this.btnSaveXls);
            this.Controls.Add(this.btnUloz);
            this.Controls.Add(this.datePickerMereni);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgVysledky);
            this.MinimumSize = new Size(572, 524);
            this.Name = "Vysledky";
            this.Text = "Výsledky";
            this.Resize += VysledkyResize;
            ((System.ComponentModel.ISupportInitialize)(this.dgVysledky)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVysledky)).EndInit();
            ResumeLayout(false);
        }
    }
}
