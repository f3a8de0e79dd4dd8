/*
 * Main window that ties together setup, import, processing and results, plus static helpers that
 * other forms call; all shared state lives in static fields of Variables. The constructor sets the
 * storage folder, builds the results table, loads config.xml and binds the company list.
 * NactiMereni empties data\ and fills it from the instrument's export, sending folders without
 * exactly two BMP files through PictureLoader. Zpracuj then either reads the automatic-processing
 * CSVs or, in emergency mode, lists every animal folder in data\. It opens Prohlizec and merges
 * the corrected rows through SlouceniVysledku only if Prohlizec set ProhlizecClosingFlag.
 */
#region using

using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace PelvoDor
{
    /// <summary>
    /// Hlavní okno programu: nastavení, načtení měření z přístroje, zpracování a výsledky.
    /// Statické metody používají i ostatní formuláře.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The order of steps matters: the results table must exist before any button runs, and the
        /// combo box can only be bound after NactiNastaveni has replaced Variables.dtPodniky with a
        /// new table.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // Adresář programu v Dokumentech, do něj ukládá Nastaveni config.xml; data\ čte Zpracovat i Vysledky
            Variables.AdresaProUkladani = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Quavito") + Path.DirectorySeparatorChar;
            // CreateDirectory also creates the Quavito folder and does nothing if the folders
            // already exist, so it is safe on every start.
            Directory.CreateDirectory(Path.Combine(Variables.AdresaProUkladani, "data"));
            // Six digits, year-month-day, taken once at start; Vysledky receives this value, not
            // the date it is opened.
            Variables.datum = DateTime.Now.ToString("yyMMdd");

            // Pořadí sloupců je pevné: Vysledky čte sloupce podle indexu a export maže 8. a 9. sloupec.
            Variables.dtVysledky = NovaTabulkaVysledku();
            // Only the main table gets this extra ninth column (index 8); rows read from CSV have
            // eight values, so callers set it separately.
            Variables.dtVysledky.Columns.Add("zpracuj", typeof(bool));

            // Concatenation works only because AdresaProUkladani ends with a directory separator.
            NactiNastaveni(Variables.AdresaProUkladani + "config.xml");

            // DisplayMember is set before DataSource, so binding selects the first company and
            // fires SelectedIndexChanged, which fills Variables.Podnik with that company's name.
            cbPodnik.DisplayMember = "jmeno";
            cbPodnik.DataSource = Variables.dtPodniky;
        }

        /// <summary>
        /// Načte config.xml, který zapisuje Nastaveni. Bez souboru zůstanou tabulky skupin a podniků prázdné.
        /// </summary>
        private static void NactiNastaveni(string soubor)
        {
            // Default program path; a non-empty adresa_programu in the file overrides it.
            Variables.cesta_programu = Application.StartupPath;
            // Both tables are recreated on every call, so a reload drops any rows added earlier
            // and breaks links to the old instances.
            Variables.dtSkupiny = new DataTable();
            Variables.dtSkupiny.Columns.Add("cislo", typeof(uint));
            Variables.dtSkupiny.Columns.Add("jmeno", typeof(string));
            Variables.dtPodniky = new DataTable();
            // The company id is kept as a string so its leading zeros survive.
            Variables.dtPodniky.Columns.Add("id", typeof(string));
            Variables.dtPodniky.Columns.Add("jmeno", typeof(string));

            // Nastaveni reads this flag; on the early return the regression coefficients keep
            // whatever values they had.
            Nastaveni.SeznamExistuje = File.Exists(soubor);
            if (!Nastaveni.SeznamExistuje)
            {
                return;
            }

            XmlDocument config = new XmlDocument();
            config.Load(soubor);
            // The file must contain this node, otherwise InnerText is read from null and loading
            // fails.
            string adresa = config.SelectSingleNode("/config/adresa_programu").InnerText;
            if (adresa != "")
            {
                Variables.cesta_programu = adresa;
            }

            // Nastaveni zapisuje koeficienty s desetinnou čárkou
            XmlElement rovnice = (XmlElement)config.SelectSingleNode("/config/rovnice");
            // Example: the attribute "63,87" parses to 63.87f; under an invariant culture the
            // comma would be misread.
            CultureInfo cz = new CultureInfo("cs-CZ");
            Variables.konstanta = float.Parse(rovnice.GetAttribute("konstanta"), cz);
            Variables.spek1 = float.Parse(rovnice.GetAttribute("spek1"), cz);
            Variables.spek2 = float.Parse(rovnice.GetAttribute("spek2"), cz);
            Variables.sval = float.Parse(rovnice.GetAttribute("sval"), cz);

            foreach (XmlElement skupina in config.SelectNodes("/config/skupiny/skupina"))
            {
                // The cislo text is converted to the column's uint type when the row is added.
                Variables.dtSkupiny.Rows.Add(skupina.GetAttribute("cislo"), skupina.GetAttribute("jmeno"));
            }

            foreach (XmlElement podnik in config.SelectNodes("/config/podniky/podnik"))
            {
                // The file stores the company number in the attribute cislo; it goes into the
                // column id.
                Variables.dtPodniky.Rows.Add(podnik.GetAttribute("cislo"), podnik.GetAttribute("jmeno"));
            }
        }

        /// <summary>
        /// Prázdná tabulka výsledků se sloupci souboru results.csv (stejná jako v jednom zvířeti Prohlizec).
        /// </summary>
        private static DataTable NovaTabulkaVysledku()
        {
            // Column order equals the field order of results.csv, so ReadVysledkyCsv and other
            // code can rely on positions.
            DataTable tabulka = new DataTable();
            tabulka.Columns.Add("id", typeof(uint));
            tabulka.Columns.Add("vaha", typeof(double));
            tabulka.Columns.Add("spek1", typeof(double));
            tabulka.Columns.Add("spek2", typeof(double));
            tabulka.Columns.Add("sval", typeof(double));
            tabulka.Columns.Add("lm", typeof(double));
            tabulka.Columns.Add("trznice", typeof(byte));
            tabulka.Columns.Add("adresar", typeof(string));
            return tabulka;
        }

        /// <summary>
        /// Načte výsledky automatického zpracování: hlavička, pak jedno zvíře na řádek, pole oddělená středníkem.
        /// Prázdné lm nebo adresar zůstane prázdné (DBNull).
        /// </summary>
        public static DataTable ReadVysledkyCsv(string soubor)
        {
            DataTable tabulka = NovaTabulkaVysledku();
            // Skip(1) drops the header. Every other line needs at least eight fields separated by
            // semicolons, otherwise indexing pole fails.
            foreach (string radek in File.ReadAllLines(soubor).Skip(1))
            {
                string[] pole = radek.Split(';');
                DataRow row = tabulka.NewRow();
                // Convert parses with the current culture; for example "0005678" becomes 5678.
                row["id"] = Convert.ToUInt32(pole[0]);
                row["vaha"] = Convert.ToDouble(pole[1]);
                row["spek1"] = Convert.ToDouble(pole[2]);
                row["spek2"] = Convert.ToDouble(pole[3]);
                row["sval"] = Convert.ToDouble(pole[4]);
                if (pole[5] != "")
                {
                    row["lm"] = Convert.ToDouble(pole[5]);
                }
                row["trznice"] = Convert.ToByte(pole[6]);
                if (pole[7] != "")
                {
                    row["adresar"] = pole[7];
                }
                tabulka.Rows.Add(row);
            }
            return tabulka;
        }

        /// <summary>
        /// Podíl libového masa podle regresní rovnice z Variables.
        /// </summary>
        public static double VypocetLM(double spek1, double spek2, double sval)
        {
            // Floats are widened to double here. Worked example with coefficients 63.87, 0.447,
            // 0.510, 0.128 and inputs 12, 15, 50: 63.87 − 5.364 − 7.65 + 6.4 = 57.256.
            return Variables.konstanta - Variables.spek1 * spek1 - Variables.spek2 * spek2 + Variables.sval * sval;
        }

        /// <summary>
        /// Kontrola rozsahů z Variables (meze jsou povolené). Při chybě jedno varování se všemi hodnotami
        /// mimo rozsah; s opravou se pak zvíře otevře v Prohlizec k novému změření.
        /// </summary>
        public static bool KontrolaDat(uint id, double vaha, double spek1, double spek2, double sval, byte trznice, bool oprava)
        {
            // Errors are collected as lines ending in NewLine, so one message box lists them all.
            string chyby = "";
            // An id of 0 means the animal number is missing.
            if (id == 0)
            {
                chyby += "Chybí číslo zvířete." + Environment.NewLine;
            }
            // Limits come in as int and MimoRozsah compares inclusively, so a weight equal to
            // min_vaha passes and one just below it fails.
            chyby += MimoRozsah("Váha", vaha, Variables.min_vaha, Variables.max_vaha);
            chyby += MimoRozsah("Špek 1", spek1, Variables.min_spek, Variables.max_spek);
            chyby += MimoRozsah("Špek 2", spek2, Variables.min_spek, Variables.max_spek);
            chyby += MimoRozsah("Sval", sval, Variables.min_sval, Variables.max_sval);

            if (chyby == "")
            {
                return true;
            }

            MessageBox.Show("Zvíře " + id + " má chybné hodnoty:" + Environment.NewLine + chyby, "Chybná data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (oprava)
            {
                // The dialog is modal. Its answer does not change the return value, which is false
                // whenever a value was out of range.
                using (Prohlizec prohlizec = new Prohlizec("", id, vaha, spek1, spek2, sval, trznice))
                {
                    prohlizec.ShowDialog();
                }
            }
            return false;
        }

        /// <summary>
        /// Returns an empty string when the value is in range, so the caller's concatenation adds
        /// nothing; for example ("Váha", 59, 60, 130) gives one line naming 59 and the range 60 -
        /// 130.
        /// </summary>
        private static string MimoRozsah(string nazev, double hodnota, int min, int max)
        {
            if (hodnota < min || hodnota > max)
            {
                return nazev + " " + hodnota + " není v rozsahu " + min + " - " + max + "." + Environment.NewLine;
            }
            return "";
        }

        /// <summary>
        /// Sloučí Variables.dtChybneVysledky do cílové tabulky: zvíře se stejným id přepíše, ostatní přidá.
        /// </summary>
        public static void SlouceniVysledku(DataTable cil)
        {
            // id is not in this list because it is the match key; zpracuj is not in it either, so
            // an overwritten row keeps its flag.
            string[] sloupce = { "vaha", "spek1", "spek2", "sval", "lm", "trznice", "adresar" };
            foreach (DataRow opraveny in Variables.dtChybneVysledky.Rows)
            {
                uint id = Convert.ToUInt32(opraveny["id"]);
                // Linear search on each corrected row; if the target holds the same id twice, only
                // the first row is updated.
                DataRow row = cil.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToUInt32(r["id"]) == id);
                if (row == null)
                {
                    row = cil.NewRow();
                    row["id"] = id;
                    // Tables without the zpracuj column still accept new rows.
                    if (cil.Columns.Contains("zpracuj"))
                    {
                        row["zpracuj"] = true;
                    }
                    cil.Rows.Add(row);
                }

                foreach (string sloupec in sloupce)
                {
                    row[sloupec] = opraveny[sloupec];
                }
                // Řádek může být rozeditovaný v mřížce Vysledky; bez potvrzení by jej zrušení editace vrátilo.
                row.EndEdit();
            }
        }

        public static bool IsDirectoryEmpty(string cesta)
        {
            // Any stops at the first entry found, so a large folder is not listed in full; a
            // folder that does not exist throws.
            return !Directory.EnumerateFileSystemEntries(cesta).Any();
        }

        /// <summary>
        /// Chybové hlášení; s koncem program skončí, protože volající nemůže pokračovat.
        /// </summary>
        public static void Chyba(string zprava, bool konec)
        {
            MessageBox.Show(zprava, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (konec)
            {
                // The message box is modal, so the user sees it before the process exits with code
                // 1.
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Nápověda k části okna podle jména obrázku s otazníkem.
        /// </summary>
        public static void pbHelpClick(object sender, EventArgs e)
        {
            string text;
            // Forms share this handler; the text is chosen by the Name of the clicked control, and
            // an unknown name shows nothing.
            switch (((Control)sender).Name)
            {
                case "pbSeznamPodniku":
                    text = "Seznam podniků: osmimístné číslo podniku (je v názvech adresářů zvířat z přístroje) a jméno, podle kterého se v hlavním okně vybírá podnik a pojmenuje hlášení. Nový řádek zapište na konec tabulky, vše uložíte tlačítkem Ulož.";
                    break;
                case "pbSeznamSkupin":
                    text = "Seznam skupin: nejvýše dvoumístné číslo skupiny a její jméno. Nový řádek zapište na konec tabulky, vše uložíte tlačítkem Ulož.";
                    break;
                case "pbNouzovyRezim":
                    text = "Nouzový režim vyřadí automatické zpracování obrázků: všechna načtená zvířata se po tlačítku Zpracovat projdou a změří ručně.";
                    break;
                case "pbLoader":
                    text = "Kliknutím na obrázek jej přiřadíte aktivnímu (zvýrazněnému) zvířeti, dalším kliknutím přiřazení zrušíte. Každé zvíře potřebuje právě dva obrázky. Dvojklik obrázek zvětší, kliknutí na zvětšený jej skryje. Pole Nové zvíře přidá zvíře se zadaným číslem. Uložit zkopíruje obrázky: první zvíře do data, další do data\\duplicates.";
                    break;
                case "pbProhlizec":
                    text = "Klikněte do levého (zadního) obrázku na polohu špeku 1, do pravého (předního) obrázku na polohu špeku 2 a níže na konec svalu. Milimetry se dopočtou podle měřítka obrázku. Zkontrolujte číslo zvířete, váhu a tržnici. Další a Předchozí přechází mezi zvířaty, Uložit uloží hodnoty a zavře okno.";
                    break;
                case "pbVysledky":
                    text = "Výsledky měření. Hodnoty lze opravit, % LM se přepočítá. Kliknutím na záhlaví řádku otevřete obrázky zvířete k novému změření. Ulož zkontroluje rozsahy a uloží výsledky, Ulož jako xls vytvoří hlášení v adresáři hlaseni.";
                    break;
                default:
                    return;
            }
            MessageBox.Show(text, "Nápověda", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CbPodnikSelectedIndexChanged(object sender, EventArgs e)
        {
            Variables.Podnik = cbPodnik.GetItemText(cbPodnik.SelectedItem);
        }

        private void BtnNastaveniClick(object sender, EventArgs e)
        {
            // The dialog receives the Variables tables themselves, not new tables.
            using (Nastaveni nastaveni = new Nastaveni(Variables.dtPodniky, Variables.dtSkupiny))
            {
                nastaveni.ShowDialog();
            }
        }

        private void BtnNacistClick(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Vyberte adresář s měřením z přístroje";
                // Cancelling the folder dialog leaves data\ and the tables untouched.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    NactiMereni(dialog.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Zkopíruje měření z přístroje (adresář na zvíře) do data\. Zvíře s jinak než dvěma obrázky
        /// se rozdělí v PictureLoader po podadresářích.
        /// </summary>
        public void NactiMereni(string zdroj)
        {
            string data = Path.Combine(Variables.AdresaProUkladani, "data");
            // Old results, corrections, the duplicates list and data\ are cleared first, so after
            // import data\ holds only this measurement.
            Variables.dtVysledky.Clear();
            Variables.dtChybneVysledky.Clear();
            Variables.SeznamNadpocetnych.Clear();
            Vysledky.ClearDirectory(data);

            foreach (string zvire in Directory.GetDirectories(zdroj))
            {
                // BMP files are counted in all subfolders; exactly two means the animal is copied
                // straight to data\ under its own folder name.
                if (Directory.GetFiles(zvire, "*.BMP", SearchOption.AllDirectories).Length == 2)
                {
                    Vysledky.ProcessDirectory(zvire, Path.Combine(data, Path.GetFileName(zvire)));
                }
                else
                {
                    // Only direct subfolders are offered to PictureLoader; an animal folder with
                    // no subfolders adds nothing.
                    foreach (string podadresar in Directory.GetDirectories(zvire))
                    {
                        using (PictureLoader loader = new PictureLoader(podadresar))
                        {
                            loader.ShowDialog();
                        }
                    }
                }
            }

            // The list is emptied at the start of this method, so only duplicates from this import
            // are reported.
            if (Variables.SeznamNadpocetnych.Count > 0)
            {
                MessageBox.Show("Nadpočetná zvířata byla uložena do data\\duplicates: " + string.Join(", ", Variables.SeznamNadpocetnych), "Načtení měření", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BtnZpracovatClick(object sender, EventArgs e)
        {
            Zpracuj();
        }

        /// <summary>
        /// Převezme výstup automatického zpracování (data\results.csv, data\ToCheck\results_faulted.csv)
        /// a chybná zvířata nechá změřit v Prohlizec. Bez data\ToCheck\ se měří ručně vše (nouzový režim).
        /// </summary>
        public void Zpracuj()
        {
            string data = Path.Combine(Variables.AdresaProUkladani, "data");
            string toCheck = Path.Combine(data, "ToCheck");
            // The setting is saved here and restored at the end, so a missing ToCheck folder
            // forces emergency mode for this run only.
            bool zapnutyNouzovyRezim = Variables.NouzovyRezim;
            if (!Directory.Exists(toCheck))
            {
                Variables.NouzovyRezim = true;
            }

            // Reset so that a flag left from an earlier run cannot trigger a merge.
            Variables.ProhlizecClosingFlag = false;
            Prohlizec prohlizec = null;
            if (Variables.NouzovyRezim)
            {
                DataTable zvirata = NovaTabulkaVysledku();
                foreach (string adresar in Directory.GetDirectories(data))
                {
                    string jmeno = Path.GetFileName(adresar);
                    if (jmeno != "ToCheck" && jmeno != "duplicates")
                    {
                        // Folder name example: "000555512345678-01-1" gives "000555512345678";
                        // dropping the last eight characters leaves "0005555", which becomes 5555.
                        // A part shorter than eight characters makes Substring throw.
                        string cislo = jmeno.Split('-')[0];
                        // Measurements start at zero and lm is null (DBNull), so every animal must
                        // be measured by hand; adresar is relative to the storage folder.
                        zvirata.Rows.Add(Convert.ToUInt32(cislo.Substring(0, cislo.Length - 8)), 0, 0, 0, 0, null, 0, @"data\" + jmeno);
                    }
                }
                // With no animal folders no window opens and nothing is merged.
                if (zvirata.Rows.Count > 0)
                {
                    prohlizec = new Prohlizec(zvirata);
                }
            }
            else
            {
                string vysledky = Path.Combine(data, "results.csv");
                if (File.Exists(vysledky))
                {
                    // Earlier rows are dropped only when results.csv exists; without it the table
                    // stays as it was.
                    Variables.dtVysledky.Clear();
                    foreach (DataRow row in ReadVysledkyCsv(vysledky).Rows)
                    {
                        // The eight values fill the first eight columns, and Rows.Add returns the
                        // new row, so its zpracuj can be set in the same step.
                        Variables.dtVysledky.Rows.Add(row.ItemArray)["zpracuj"] = true;
                    }
                }

                string chybne = Path.Combine(toCheck, "results_faulted.csv");
                // The faulted file is read here only to decide whether to open Prohlizec.
                if (File.Exists(chybne) && ReadVysledkyCsv(chybne).Rows.Count > 0)
                {
                    prohlizec = new Prohlizec();
                }
            }

            if (prohlizec != null)
            {
                // Modal: the flag is checked only after the user has closed the window.
                prohlizec.ShowDialog();
                prohlizec.Dispose();
                // Prohlizec zavřený před koncem nechá příznak false a nic se nepřidá
                if (Variables.ProhlizecClosingFlag)
                {
                    // The corrected rows overwrite same-id rows in the main table and are appended
                    // otherwise.
                    SlouceniVysledku(Variables.dtVysledky);
                }
            }
            // Restores the user's setting even after a forced switch to emergency mode.
            Variables.NouzovyRezim = zapnutyNouzovyRezim;
        }

        private void BtnVysledkyClick(object sender, EventArgs e)
        {
            // Passes the date taken at program start.
            using (Vysledky vysledky = new Vysledky(Variables.datum))
            {
                vysledky.ShowDialog();
            }
        }
    }
}
