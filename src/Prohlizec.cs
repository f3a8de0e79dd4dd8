namespace PelvoDor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;
    using System.Drawing;
    using System.Data;

    /// <summary>
    /// Zobrazení a ručí editace Chybně změřených dat. Možnost přechází mezi jednotlivými obrázky a ručně upravit polohy stupnice.
    /// Při použití formuláře je možno předat data po jednotlivých celých zvířatech, nebo je schopnost formulář získat sám.
    /// </summary>
    public class Prohlizec : Form
    {
        /// <summary>
        /// Loads every faulted animal from results_faulted.csv and shows the first one.
        /// </summary>
        public Prohlizec()
        {
            this.InitializeComponent();

            // helpprovider pro form
            this.pbProhlizec.Click += new EventHandler(MainForm.pbHelpClick);

            //načtení vstupních dat 
            string soubor = Variables.AdresaProUkladani + "data\\ToCheck\\results_faulted.csv";
            // This replaces the shared table of faulted results, which the other constructors also
            // set.
            Variables.dtChybneVysledky = MainForm.ReadVysledkyCsv(soubor);

            // The file must yield at least one row, because ProchazeniTabulky(0) reads row 0.
            PocetZaznamu = Variables.dtChybneVysledky.Rows.Count;
            this.lblProgres.Text = Convert.ToString(PoradivTabulce + 1) + @"/" + PocetZaznamu;

            // nastavení aktivních tlacitek
            this.btnPredchozi.Enabled = false;
            // With a single record there is no next one.
            if (PoradivTabulce + 1 == PocetZaznamu)
            {
                this.btnDalsi.Enabled = false;
            }

            // With more records, saving only becomes possible on reaching the last one.
            if (PocetZaznamu == 1)
            {
                this.btnKonec.Enabled = true;
            }

            // pro normalizaci merítka
            this.FillHasheVzorku();

            this.ProchazeniTabulky(0);
        }

        /// <summary>
        /// Přetížený konstruktor umožňující zobrazit pouze jedno zvíře v celém návrhu.
        /// Využívá se v případě, kdy zápisník chce opětovně projít jedno zvíře.
        /// Při této funkci je jisté že aplikace uloží oprava data správně.
        /// </summary>
        /// <param name="adresar">Adresář kam se má ukládat výsledek</param>
        /// <param name="id">Identifikační znak</param>
        /// <param name="vaha">Váha prase v KG</param>
        /// <param name="spek1">Hodnota spek1 v mm</param>
        /// <param name="spek2">Hodnota spek2 v mm</param>
        /// <param name="sval">Hodnota Sval v mm</param>
        /// <param name="trznice">Cislo trznice</param>
        public Prohlizec(string adresar, uint id, double vaha, double spek1, double spek2, double sval, byte trznice)
        {
            this.InitializeComponent();

            // helpprovider pro form
            this.pbProhlizec.Click += new EventHandler(MainForm.pbHelpClick);

            //zadání dat
            this.tbID.Text = id.ToString();
            this.CisloZvirete = id.ToString();
            // LoadAnimal parses these texts with int.Parse, so spek1, spek2 and sval must be whole
            // numbers here.
            this.tbSpek1.Text = spek1.ToString();
            this.tbSpek2.Text = spek2.ToString();
            this.tbVaha.Text = vaha.ToString();
            this.tbSval.Text = sval.ToString();
            this.tbTrznice.Text = trznice.ToString();

            // schování nepotřebných tlačítek
            this.btnDalsi.Visible = false;
            this.btnPredchozi.Visible = false;
            this.lblProgres.Visible = false;
            this.btnKonec.Enabled = true;
            // This is set now because the form shows only one animal, so closing should not ask
            // about unchecked animals.
            Variables.ProhlizecClosingFlag = true;

            //nastavení pomocné tabulky, jedno zvíře je vše co tu mám
            this.PoradivTabulce = 0;
            // This is a one-row table with the columns that UlozData writes; "lm" stays empty
            // until the data is saved.
            Variables.dtChybneVysledky = new DataTable();
            Variables.dtChybneVysledky.Columns.Add("id", typeof(uint));
            Variables.dtChybneVysledky.Columns.Add("vaha", typeof(double));
            Variables.dtChybneVysledky.Columns.Add("spek1", typeof(double));
            Variables.dtChybneVysledky.Columns.Add("spek2", typeof(double));
            Variables.dtChybneVysledky.Columns.Add("sval", typeof(double));
            Variables.dtChybneVysledky.Columns.Add("lm", typeof(double));
            Variables.dtChybneVysledky.Columns.Add("trznice", typeof(byte));
            Variables.dtChybneVysledky.Columns.Add("adresar", typeof(string));

            DataRow row = Variables.dtChybneVysledky.NewRow();
            row["id"] = id;
            row["spek1"] = spek1;
            row["spek2"] = spek2;
            row["sval"] = sval;
            row["vaha"] = vaha;
            row["adresar"] = adresar;
            row["trznice"] = trznice;
            Variables.dtChybneVysledky.Rows.Add(row);

            // zjištění adresáře
            if (adresar == "")
            {
                // An empty folder means the animal's directory is looked up by ID, first in data\.
                this.AnimalsFolder = NajdiAdresar(Convert.ToString(id), 0, "data\\");
                // pokud jej nenajdu v hlavnim adresari tak zkusim v adresari ToCheck
                if (this.AnimalsFolder.Length < 7)
                {
                    // When no directory matches, only "data\" (5 characters) comes back, while a
                    // match adds a name of at least 7 characters. Fewer than 7 therefore means the
                    // animal was not found in data\.
                    this.AnimalsFolder = NajdiAdresar(Convert.ToString(id), 0, @"data\ToCheck\");
                }
            }
            else
            {
                this.AnimalsFolder = adresar;
            }

            this.lblProgres.Visible = false;

            // pro normalizaci merítka
            this.FillHasheVzorku();

            // načtení obrázků
            this.LoadAnimal(this.AnimalsFolder);
        }

        /// <summary>
        /// This works like the parameterless constructor but on a given table. The table must hold
        /// at least one row and have id, vaha, spek1, spek2, sval, trznice, lm and adresar columns,
        /// because UlozData writes to all of them.
        /// </summary>
        public Prohlizec(DataTable dtChybne)
        {
            this.InitializeComponent();

            // helpprovider pro form
            this.pbProhlizec.Click += new EventHandler(MainForm.pbHelpClick);

            //načtení vstupních dat 
            Variables.dtChybneVysledky = dtChybne;

            PocetZaznamu = Variables.dtChybneVysledky.Rows.Count;
            this.lblProgres.Text = Convert.ToString(PoradivTabulce + 1) + @"/" + PocetZaznamu;

            // nastavení aktivních tlacitek
            this.btnPredchozi.Enabled = false;
            if (PoradivTabulce + 1 == PocetZaznamu)
            {
                this.btnDalsi.Enabled = false;
            }

            if (PocetZaznamu == 1)
            {
                this.btnKonec.Enabled = true;
            }

            // pro normalizaci merítka
            this.FillHasheVzorku();

            this.ProchazeniTabulky(0);
        }

        /// <summary>
        /// Převezmi úkol procházet kolekci chybných dat pomocí aktualizace indexu polohy a posunu v kolekci.
        /// </summary>
        /// <param name="posun">Pokud je zapotřeby posun procházení v návrhu</param>
        private void ProchazeniTabulky(int posun)
        {
            //načtení dat do tabulky
            this.PoradivTabulce += posun;
            this.lblProgres.Text = Convert.ToString(this.PoradivTabulce + 1) + @"/" + this.PocetZaznamu;

            // DataTable column lookup ignores case when only one column matches, so "ID" finds the
            // "id" column.
            this.tbID.Text = Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["ID"].ToString();
            this.tbSpek1.Text = Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["spek1"].ToString();
            this.tbSpek2.Text = Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["spek2"].ToString();
            this.tbVaha.Text = Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["vaha"].ToString();
            this.tbSval.Text = Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["sval"].ToString();
            this.tbTrznice.Text = Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["trznice"].ToString();

            //resetování nastavení selektoru na obrázku
            this.svalcoord = 0;
            // The coordinates are cleared so that LoadAnimal rebuilds them only from this record's
            // non-zero values. Otherwise lines from the previous animal would remain.
            this.spek2coord = 0;
            this.spek1coord = 0;

            // This is kept so TbIDValidating can tell whether the operator has changed the ID.
            this.CisloZvirete = this.tbID.Text;

            // u normálního spuštění v analýze se data ukládají do adresáře označeném ToCheck 
            if (!Variables.NouzovyRezim)
            {
                this.AnimalsFolder = NajdiAdresar(this.CisloZvirete, this.PoradivTabulce, @"data\ToCheck\");
            }
            // v nouzovém módu zapisuju data do hlavního adresáře
            else
            {
                this.AnimalsFolder = NajdiAdresar(this.CisloZvirete, this.PoradivTabulce, @"data\");
            }

            this.LoadAnimal(this.AnimalsFolder);
        }

        /// <summary>
        /// Najde adresář u zadaného zvířete
        /// </summary>
        /// <param name="identifikace">7 místný řetězec znaků s identifikačním číslem.</param>
        /// <param name="cislo">Idex polohy zariznuti</param>
        /// <param name="location">Cesta k umístění adresáře.</param>
        /// <returns>Vrací jméno adresáře s daty zvířete</returns>
        public static string NajdiAdresar(string identifikace, int cislo, string location)
        {
            string result = @"";

            int cislo2 = 0;

            // The ID is padded to seven digits to match the directory name prefix, e.g. "1234"
            // becomes "0001234". An ID of seven or more characters is kept as is.
            while (identifikace.Length < 7)
            {
                identifikace = "0" + identifikace;
            }

            DirectoryInfo dir = new DirectoryInfo(Variables.AdresaProUkladani + location);

            DirectoryInfo[] animalsDirs = dir.GetDirectories();

            foreach (DirectoryInfo di in animalsDirs)
            {
                // Every subdirectory name must be at least as long as the padded ID, or Substring
                // throws.
                string subidentifikace = di.Name.Substring(0, identifikace.Length);

                // v případě, že se nejedna o nulu, hledam podle názvu adresáře
                if (identifikace != "0000000")
                {
                    if (subidentifikace == identifikace)
                    {
                        // If several directories start with the ID, the last one enumerated wins.
                        result = di.Name;
                    }
                }
                // pokud je identifikace nula hledam podle Idexu volání
                else
                {
                    if (cislo == cislo2)
                    {
                        result = di.Name;
                    }
                }

                cislo2++;
            }

            // The path is relative to Variables.AdresaProUkladani. When nothing matches, only the
            // location is returned.
            return location + result;
        }

        private void LoadAnimal(string adresar)
        {
            string[] allFiles = Directory.GetFiles(Variables.AdresaProUkladani + adresar,"*.BMP",SearchOption.AllDirectories);
            // This requires at least two BMP files under the folder, subfolders included. The
            // first one returned is treated as the rear image and the second as the front, so
            // which is which follows the order Directory.GetFiles returns.
            Bitmap image = new Bitmap(allFiles[0].Replace('\\', Path.DirectorySeparatorChar));
            // The crop is 247 by 433, the same size as PicBox1 and PicBox2, so a click's e.Y is a
            // pixel row of the cropped scan with no scaling. Changing either size breaks every
            // millimetre conversion.
            Rectangle newSize = new Rectangle(196,94,247,433);
            Rectangle CisloZvirete = new Rectangle(302,0,172,24);
            this.ZadniObrazek = image.Clone(newSize,image.PixelFormat);

            //zpracování velikosti obrázku
            Rectangle meritko = new Rectangle(676,140,33,19);
            // The scale area is read from the uncropped scan, and its 33 by 19 size is the size
            // GetHash compares at.
            Bitmap temp = image.Clone(meritko,image.PixelFormat);
            this.NumberOfPixelsZadni = this.ZjistiMeritko(temp);
            temp.Dispose();
            // The ID region is 172 by 24, the size of pbID, so it shows unscaled.
            Bitmap imagecislo = image.Clone(CisloZvirete,image.PixelFormat);
            this.pbID.Image = imagecislo;

            // druhý obrázek
            image.Dispose();
            image = new Bitmap(allFiles[1].Replace('\\', Path.DirectorySeparatorChar));
            this.PredniObrazek = image.Clone(newSize, image.PixelFormat);

            //zpracování velikosti obrázku
            Bitmap temp2 = image.Clone(meritko, image.PixelFormat);
            image.Dispose();

            this.NumberOfPixelsPredni = this.ZjistiMeritko(temp2);

            // kontorla rozlišnosti zadaného měřítka (Mělo by se vkládat pouze 10 mm stupnice)
            // Zpráva předchozího zvířete se smaže, zvíře se dvěma měřítky 52 zůstane bez zprávy.
            this.lblChyba.Text = "";
            if (this.NumberOfPixelsPredni != 52 || this.NumberOfPixelsZadni != 52)
            {
                // Only 52 pixels per 10 mm passes without a message. Any other result, including 0
                // for an unrecognised scale, is shown with both values in lblChyba, and loading
                // continues.
                this.lblChyba.Text = "Chybné měřítko jednoho z obrázků!" + this.NumberOfPixelsPredni + "|" + this.NumberOfPixelsZadni;
            }
            
            temp2.Dispose();

            Rectangle backup = new Rectangle(0, 0, 247, 433);
            // The backups are taken before any yellow line is drawn, which lets KresliObrazek
            // clear old lines by recloning them. Drawing on a backup would make its lines
            // permanent.
            this.PredniObrazekZaloha = this.PredniObrazek.Clone(backup, this.PredniObrazek.PixelFormat);
            this.ZadniObrazekZaloha = this.ZadniObrazek.Clone(backup, this.ZadniObrazek.PixelFormat);

            //obrázky

            this.PicBox1.Image = this.ZadniObrazek;
            this.PicBox2.Image = this.PredniObrazek;

            // pokud jsou v textboxech něco jiného než nuly, tak načiti i další souřadnice
            if (this.tbSpek1.Text != "0")
            {
                // This rebuilds the line position from the stored millimetres with the same
                // factor that KresliObrazek divides by. At scale 52, 20 mm gives 5.2 * 20 = 104 px,
                // which converts back to 20. int.Parse requires the box to hold a whole number.
                this.spek1coord = (int)Math.Round(this.NumberOfPixelsZadni / 10f * int.Parse(this.tbSpek1.Text));
                this.PridejCaru(this.spek1coord, 1);
            }

            if (this.tbSpek2.Text != "0")
            {
                // spek2 and sval lie on the front image, so they use the front image's scale.
                this.spek2coord = (int)Math.Round(this.NumberOfPixelsPredni / 10f * int.Parse(this.tbSpek2.Text));
                this.PridejCaru(this.spek2coord, 2);
            }

            if (this.tbSval.Text != "0")
            {
                // The stored sval is a depth below spek2, so the spek2 row is added back to get a
                // row measured from the top. spek2coord must therefore be set before this line.
                this.svalcoord = (int)Math.Round(this.NumberOfPixelsPredni / 10f * int.Parse(this.tbSval.Text)) + this.spek2coord;
                this.PridejCaru(this.svalcoord, 2);
            }
        }

        /// <summary>
        /// Zjisteni velikosti měřítka za pomoci vzorků černé barvy.
        /// 3 vzorky, Pokud je vzorek velšího měřítka pokusí se najít i menší
        /// Pokud není najednou vzorku někde se nachazi vzorek menší nebo větší tak 
        /// nejde o závrné savení z 10 mm. (Může nastat v případě že technik zadá jiný
        /// rozměr měřítka nebo rozměr nebude stoprocentně odpovídat 10 mm)
        /// </summary>
        /// <param name="obrazek">Vstupní obrázek měřítka</param>
        /// <returns> Počet pixelů na 10 mm (52, 43, 33), nebo 0 pokud měřítko nebylo nalezeno </returns>
        private int ZjistiMeritko(Bitmap obrazek)
        {
            // GetHash yields 33 * 19 = 627 bits, and more than 570 agreeing bits (about 91 %)
            // counts as a match. The samples are tried in this order, and the first match wins.
            if (PorovnejSeVzorky(obrazek, this.iHashVzorek83) > 570)
            {
                return 52;
            }
            else if (PorovnejSeVzorky(obrazek, this.iHashVzorek102) > 570)
            {
                return 43;
            }
            else if (PorovnejSeVzorky(obrazek, this.iHashVzorek129) > 570)
            {
                return 33;
            }

            // výstup v případě nenalazení měřítka
            return 0;
        }

        /// <summary>
        /// Porovnání se vzorkem pomocí hash.
        /// http://stackoverflow.com/questions/916395/c-sharp-compare-two-listtstring-to-get-the-count-of-differences
        /// </summary>
        /// <param name="meritko">Vstupní obrázek</param>
        /// <param name="iHash2">Vstupní vzorek</param>
        /// <returns>Úrovní schodovosti</returns>
        private int PorovnejSeVzorky(Bitmap meritko, List<bool> iHash2)
        {
            List<bool> iHash1 = GetHash(meritko);

            // This counts the positions where both bit lists agree, so a higher value means more
            // similar. Zip stops at the shorter list; both lists are 627 long.
            int errors = iHash1.Zip(iHash2, (i, j) => i == j).Count(eq => eq);

            return errors;
        }

        /// <summary>
        /// Získnání vzorku ČB vzorku z obrázku
        /// http://hackerfall.com/story/fractal-image-hashes
        /// </summary>
        /// <param name="bmpSource">BMP vzorek měřítka</param>
        /// <returns>Pole jedniček a nul z obrázku</returns>
        public static List<bool> GetHash(Bitmap bmpSource)
        {
            // Each input is resized to 33 by 19. The scale crop and the sample crops already have
            // that size, so their pixels stay as they are.
            List<bool> lResult = new List<bool>();
            //create new image with 33x19 pixel
            Bitmap bmpMin = new Bitmap(bmpSource, new Size(33, 19));
            for (int j = 0; j < bmpMin.Height; j++)
            {
                // A pixel counts as set when it is darker than half brightness. Bits are added row
                // by row, left to right.
                for (int i = 0; i < bmpMin.Width; i++)
                {
                    //reduce colors to true / false
                    lResult.Add(bmpMin.GetPixel(i, j).GetBrightness() < 0.5f);
                }
            }
            bmpMin.Dispose();
            return lResult;
        }

        /// <summary>
        /// Přírazní polohy spok 2 
        /// </summary>
        /// <param name="sender">Odesílatel</param>
        /// <param name="e">Argumenty události</param>
        private void PicBox2MouseClick(object sender, MouseEventArgs e)
        {
            int spek2coord = e.Y;
            // The local only carries the click; KresliObrazek decides whether the spek2 field or
            // the sval field receives it.
            this.KresliObrazek(spek2coord, 2);
        }

        /// <summary>
        /// Přírazení polohy spek 1
        /// </summary>
        /// <param name="sender">Odesílatel</param>
        /// <param name="e">Argumenty události</param>
        private void PicBox1MouseClick(object sender, MouseEventArgs e)
        {
            // The rear image shows one line only, so a click there is always spek1.
            this.spek1coord = e.Y;
            this.KresliObrazek(this.spek1coord, 1);
        }

        /// <summary>
        /// Procedura starající se o převýkreslování obrázků, plus přiřazení hodnot do textu.
        /// </summary>
        /// <param name="yCoord">Y souřadnice myši převzatá z obrázku</param>
        /// <param name="cisloObrazku">Číslo obrázku (1 = Zadní, 2 = Přední)</param>
        private void KresliObrazek(int yCoord, int cisloObrazku)
        {
            if (cisloObrazku == 2)
            {
                // kontorla zda se nejedna o sval, pokud je větší než dvojnásobek předního merítka tak jde o naměření Sval                
                if (yCoord > this.NumberOfPixelsPredni * 2)
                {
                    // One click handler sets two lines on the front image. Rows deeper than twice
                    // the front scale (104 at scale 52) are taken as sval, and shallower ones as
                    // spek2.
                    this.svalcoord = yCoord;
                }
                else
                {
                    this.spek2coord = yCoord;
                }
            }

            //Obnova obrázku bez čar
            Rectangle backup = new Rectangle(0, 0, 247, 433);
            if (cisloObrazku == 1)
            {
                // Recloning from the backup wipes the previous line before the new one is drawn.
                this.ZadniObrazek = this.ZadniObrazekZaloha.Clone(backup, this.ZadniObrazekZaloha.PixelFormat);
                this.PridejCaru(yCoord, 1);
            }
            else
            {
                // The front image holds two lines, so after wiping it both stored lines are
                // redrawn, not just the clicked one.
                this.PredniObrazek = this.PredniObrazekZaloha.Clone(backup, this.PredniObrazekZaloha.PixelFormat);
                //znovy se vykreslí spek2
                if (this.spek2coord != 0)
                {
                    this.PridejCaru(this.spek2coord, 2);
                }

                //vykreslení Sval
                if (this.svalcoord != 0)
                {
                    this.PridejCaru(this.svalcoord, 2);
                }
            }

            // převod Pixelů na mm
            float spek1mm = this.NumberOfPixelsZadni / 10f;    // Síla Spek.
            // NumberOfPixels counts pixels per 10 mm: 52 gives 5.2, 43 gives 4.3 and 33 gives 3.3
            // pixels per millimetre.
            float spek2mm = this.NumberOfPixelsPredni / 10f;   // Síla Spek.
            float svalmm = this.NumberOfPixelsPredni / 10f;    // Délka Sval

            // Example at scale 52: a click at row 104 gives 104 / 5.2 = 20 mm, and row 102 gives
            // 19.6, rounded to 20 mm. Math.Round with no mode rounds halves to even.
            this.tbSpek1.Text = Convert.ToString(Math.Round((double)(this.spek1coord / spek1mm), 0));
            this.tbSpek2.Text = Convert.ToString(Math.Round((double)(this.spek2coord / spek2mm), 0));

            if (this.svalcoord / svalmm - this.spek2coord / spek2mm > 0)
            {
                // Sval is the distance from the spek2 line down to the sval line, not from the
                // top. Example at scale 52: svalcoord 364 and spek2coord 104 give 70 - 20 = 50 mm.
                // If the sval line is not below spek2, or sval is unset, the box shows 0.
                this.tbSval.Text = Convert.ToString(Math.Round((double)(this.svalcoord / svalmm - this.spek2coord / spek2mm), 0));
            }
            else
            {
                this.tbSval.Text = "0";
            }
        }

        /// <summary>
        /// Přidání vodorovné žluté čáry při generování obrázků
        /// </summary>
        /// <param name="yCoord">Y souřadnice myši v obrázku</param>
        /// <param name="cisloObrazku"> Číslo obrázku (1 = Zadní, 2 = Přední)</param>
        private void PridejCaru(int yCoord, int cisloObrazku)
        {
            Graphics graph;

            // Identifikace obrázku
            if (cisloObrazku == 1)
            {
                graph = Graphics.FromImage(this.ZadniObrazek);
            }
            else
            {
                graph = Graphics.FromImage(this.PredniObrazek);
            }

            // The line spans the full 247-pixel crop width and is drawn into the working bitmap,
            // never into the backup.
            Pen pen = new Pen(Color.Yellow);

            // Definice pera pro vykreslení čáry
            pen.Width = 1;

            // vykreslení čáry a přiřazení do správného obrázku
            graph.DrawLine(pen, 0, yCoord, 247, yCoord);
            if (cisloObrazku == 1)
            {
                this.PicBox1.Image = this.ZadniObrazek;
            }
            else
            {
                this.PicBox2.Image = this.PredniObrazek;
            }

            graph.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Uloží opravená data do kolekce v této aplikaci a vrátí výsledky do čtečky.
        /// </summary>
        /// <param name="sender">Odesílatel</param>
        /// <param name="e">Argumenty události</param>
        private void BtnDalsiClick(object sender, EventArgs e)
        {
            if (this.KontrolaRozmeru())
            {
                if (this.KontrolaPlatnostiDat(1))
                {
                    this.ProchazeniTabulky(1);
                }
            }
            else
            {
                MessageBox.Show("V obrázku nebyly změřeny všechny tři hodnoty", "Chyba vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uloží opravená data do kolekce v této aplikaci a vrátí výsledky do čtečky.
        /// </summary>
        /// <param name="sender">Odesílatel</param>
        /// <param name="e">Argumenty události</param>
        private void BtnPredchoziClick(object sender, EventArgs e)
        {
            if (this.KontrolaRozmeru())
            {
                if (this.KontrolaPlatnostiDat(-1))
                {
                    this.ProchazeniTabulky(-1);
                }
            }
            else
            {
                MessageBox.Show("V obrázku nebyly změřeny všechny tři hodnoty", "Chyba vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Kontrola platnosti dat
        /// </summary>
        /// <param name="posun">Posun indexu, na který obsluha přejde (1 = Další, -1 = Předchozí, 0 = Uložit)</param>
        /// <returns>Zda je vše v pořádku</returns>
        private bool KontrolaPlatnostiDat(int posun)
        {
            uint ID;
            if (!uint.TryParse(this.tbID.Text, out ID))
            {
                ID = 0;
            }

            double vaha = Convert.ToDouble(this.tbVaha.Text);

            double spek1 = Convert.ToDouble(this.tbSpek1.Text);
            double spek2 = Convert.ToDouble(this.tbSpek2.Text);
            double sval = Convert.ToDouble(this.tbSval.Text);

            double LM = Convert.ToDouble(this.tbVaha.Text);
            byte trznice;
            if (!byte.TryParse(this.tbTrznice.Text, out trznice))
            {
                trznice = 0;
            }

            if (MainForm.KontrolaDat(ID, vaha, spek1, spek2, sval, trznice, false))
            {
                // The current row is written before ProchazeniTabulky moves the index, so the
                // edits are kept whichever way the operator navigates.
                this.UlozData();

                // The states follow the index the operator lands on, which is evaluated before
                // ProchazeniTabulky moves there.
                if (this.PoradivTabulce + posun == 0)
                {
                    this.btnPredchozi.Enabled = false;
                }
                else
                {
                    this.btnPredchozi.Enabled = true;
                }

                // With 5 records at index 3, the next Dalsi lands on the last record, so Dalsi is
                // disabled, saving is enabled and closing no longer warns.
                if (this.PocetZaznamu != this.PoradivTabulce + posun + 1)
                {
                    this.btnDalsi.Enabled = true;
                }
                else
                {
                    this.btnDalsi.Enabled = false;
                    this.btnKonec.Enabled = true;
                    Variables.ProhlizecClosingFlag = true;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Kontorla zda jsou změření všechny hodnoty potřebné ke změření LM 
        /// </summary>
        /// <returns>Zda je vše v pořádku</returns>
        private bool KontrolaRozmeru()
        {
            bool vse = true;
            // Zero means the line has not been placed, so a click exactly on row 0 also counts as
            // unmeasured.
            if (this.spek1coord == 0)
            {
                vse = false;
            }

            if (this.spek2coord == 0)
            {
                vse = false;
            }

            if (this.svalcoord == 0)
            {
                vse = false;
            }

            return vse;
        }

        /// <summary>
        /// Uložení dat do tabulky, spouští se s kojekcí chybných dat
        /// </summary>
        private void UlozData()
        {
            bool platnostDat = true;

            //převod na čísla
            uint ID = uint.Parse(this.tbID.Text);
            double vaha = Convert.ToDouble(this.tbVaha.Text);
            double spek1 = Convert.ToDouble(this.tbSpek1.Text);
            double spek2 = Convert.ToDouble(this.tbSpek2.Text);
            double sval = Convert.ToDouble(this.tbSval.Text);

            double LM = Convert.ToDouble(this.tbVaha.Text);
            byte trznice;
            if (!byte.TryParse(this.tbTrznice.Text, out trznice))
            {
                trznice = 88;
            }

            double vysledek = MainForm.VypocetLM(spek1, spek2, sval);

            if (platnostDat)
            {
                Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["id"] = ID;
                Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["vaha"] = LM;
                Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["spek1"] = spek1;
                Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["spek2"] = spek2;
                Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["sval"] = sval;
                Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["lm"] = vysledek;
                Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["trznice"] = trznice;
                // The folder is stored with the row so the results point to the images they were
                // measured on.
                Variables.dtChybneVysledky.Rows[this.PoradivTabulce]["adresar"] = this.AnimalsFolder;
            }
        }

        /// <summary>
        /// V Případě kliknutí a posledně prvku tabulky se v tabulce data uloží a ukázní se návrat na předecý formulář.
        /// </summary>
        /// <param name="sender">Odesílatel</param>
        /// <param name="e">Argumenty události</param>
        private void BtnKonecClick(object sender, EventArgs e)
        {
            if (this.KontrolaRozmeru())
            {
                if (this.KontrolaPlatnostiDat(0))
                {
                    // pokud jsou zadná správné data uložíme je a dáme pokyn k uozavření formu
                    this.UlozData();
                    // This is set before Close so FormClosing lets the window close without the
                    // unchecked-animals prompt.
                    Variables.ProhlizecClosingFlag = true;
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("V obrázku nebyly změřeny všechny tři hodnoty", "Chyba vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ověření IDexu z hlaviš, aby platil stejný formát jako ostatní.
        /// Aby se nevyskytoval v datech jiného zvířete aby byl opravdu číselný.
        /// </summary>
        /// <param name="sender">Odesílatel</param>
        /// <param name="e">Argumenty události</param>
        private void TbIDValidating(object sender, CancelEventArgs e)
        {
            // The ID the record was loaded with is accepted as is, so only edited values are
            // checked.
            if (this.tbID.Text != this.CisloZvirete)
            {
                uint ID;
                bool result = uint.TryParse(this.tbID.Text, out ID);
                if (!result)
                {
                    MessageBox.Show("Zadali jste nečíselnou hodnotu.", "Chybné zadání", MessageBoxButtons.OK, MessageBoxIcon.Warning);                   
                    e.Cancel = true;
                }

                // header
                int index = 0;
                bool hledej = false;
                foreach (DataRow row in Variables.dtChybneVysledky.Rows)
                {
                    // The current record is skipped so its own stored ID does not count as a
                    // duplicate.
                    if (Convert.ToUInt32(row["id"]) == ID && index != this.PoradivTabulce)
                    {
                        hledej = true;                        
                    }

                    index++;
                }

                // výsledky
                foreach (DataRow row in Variables.dtVysledky.Rows)
                {
                    // An ID already present in the finished results is rejected as well.
                    if (Convert.ToUInt32(row["id"]) == ID)
                    {
                        hledej = true;                       
                    }
                }

                if (hledej)
                {
                    MessageBox.Show("Zadané číslo již existuje", "Chybné zadání", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }                
            }
        }

        /// <summary>
        /// Ochrana před hodnotou váhy 
        /// </summary>
        /// <param name="sender">Odesílatel</param>
        /// <param name="e">Argumenty události</param>
        private void TbVahaValidating(object sender, CancelEventArgs e)
        {
            try
            {
                // Only whole kilograms from 60 to 160 inclusive pass. "95.5" fails int.Parse and
                // gets the non-numeric message.
                int vaha = int.Parse(this.tbVaha.Text);

                // Pokud zadám váhu extrémně vysokou tak chyba nebo zápor
                if (vaha > 160 || vaha < 60)
                {
                    MessageBox.Show("Váha je mimo povolené rozmezí.", "Chybné zadání", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            }
            catch
            {                        
                MessageBox.Show("Byl zadán nečíselný údaj. Váha musí být číslo!", "Chybné zadání", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Ověření, že všechny chybná data byla zpracována a není nic nezpracováno
        /// </summary>
        /// <param name="sender">Odesílatel</param>
        /// <param name="e">Argumenty události</param>
        private void ProhlizecFormClosing(object sender, FormClosingEventArgs e)
        {
            // Pokud nejsou zpracována všechna data
            if (Variables.ProhlizecClosingFlag == false)
            {                
                DialogResult result = MessageBox.Show("Nebyla zkontrolována všechna chybně analyzovaná zvířata. Pokud neprojdete všechna chybně analyzovaná zvířata, nebudou jejich výsledky zahrnuty do výsledků měření.", "Nebyla dokončena analýza", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                // Retry keeps the window open; Cancel lets it close, with the unchecked animals
                // left out.
                if (result == DialogResult.Retry)
                {
                    e.Cancel = true;
                }
                else
                {
                    Variables.ProhlizecClosingFlag = false;
                }
            }
        }

        /// <summary>
        /// Načtení hashů vzorků měřítek pro rozpoznání měřítka obrázku
        /// </summary>
        private void FillHasheVzorku()
        {
            // pro normalizaci merítka - 83
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;

            // The samples are read from the application directory, and each must be at least 33 by
            // 19 pixels. Only the top-left 33 by 19 is hashed.
            Bitmap bitmap = new Bitmap(Path.Combine(startupPath, "sample83.bmp"));
            Rectangle meritko = new Rectangle(0, 0, 33, 19);
            Bitmap testbm = bitmap.Clone(meritko, bitmap.PixelFormat);
            this.iHashVzorek83 = GetHash(testbm);
            bitmap.Dispose();
            testbm.Dispose();

            // 102
            bitmap = new Bitmap(Path.Combine(startupPath, "sample102.bmp"));
            testbm = bitmap.Clone(meritko, bitmap.PixelFormat);
            this.iHashVzorek102 = GetHash(testbm);
            bitmap.Dispose();
            testbm.Dispose();

            // 129
            bitmap = new Bitmap(Path.Combine(startupPath, "sample129.bmp"));
            testbm = bitmap.Clone(meritko, bitmap.PixelFormat);
            this.iHashVzorek129 = GetHash(testbm);

            bitmap.Dispose();
            testbm.Dispose();
        }

        #region KONTROLY

        /// <summary>
        /// Uvolnění zdrojů.
        /// </summary>
        /// <param name="disposing">true pokud zdroj má být spravován, jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Kontejner komponent návrhu.
        /// </summary>
        private IContainer components = null;

        #region Vlastní uživatelské komponenty návrhu

        /// <summary>
        /// Adresář obsahující konkrétní zvíře.
        /// </summary>
        private string AnimalsFolder = "";

        /// <summary>
        /// Číslo aktuálního zvířete.
        /// </summary>
        private string CisloZvirete = "";

        /// <summary>
        /// Obrazek Zadni strany prasete.
        /// </summary>
        private Bitmap ZadniObrazek;

        /// <summary>
        /// Obrárek přední strany prasete.
        /// </summary>
        private Bitmap PredniObrazek;

        /// <summary>
        /// Záložní obrázek pro ZadniObrazek.
        /// </summary>
        private Bitmap ZadniObrazekZaloha;

        /// <summary>
        /// Záložní obrázek pro PredniObrazek.
        /// </summary>
        private Bitmap PredniObrazekZaloha;

        /// <summary>
        /// Ulozeni polohy Jezdce Spek1.
        /// </summary>
        private int spek1coord = 0;

        /// <summary>
        /// Ulož polohy Jezdce Spek2.
        /// </summary>
        private int spek2coord = 0;

        /// <summary>
        /// Ulož polohy Jezdce Sval (vzdálenost od Zadního okraje k předku).
        /// </summary>
        private int svalcoord = 0;

        /// <summary>
        /// Uchování hodnoty poradí v tabulce chybných dat, aby se do této kolekce dalo vracet a pokračovat v opravování.
        /// </summary>
        private int PoradivTabulce = 0;

        /// <summary>
        /// Ukódá počet záznamů v hlavičkách.
        /// </summary>
        private int PocetZaznamu = 0;

        /// <summary>
        /// Vzorek černé barvy Normalizace měřítek 83
        /// </summary>
        private List<bool> iHashVzorek83;

        /// <summary>
        /// Vzorek černé barvy Normalizace měřítek 102
        /// </summary>
        private List<bool> iHashVzorek102;

        /// <summary>
        /// Vzorek černé barvy Normalizace měřítek 129
        /// </summary>
        private List<bool> iHashVzorek129;

        /// <summary>
        /// Ukládání kalibračních čísel do boxů.
        /// </summary>
        private int NumberOfPixelsZadni;

        /// <summary>
        /// Ukládání kalibračních čísel do boxů.
        /// </summary>
        private int NumberOfPixelsPredni;

        /// <summary>
        /// Komponenta návrhu "tbSpek1".
        /// </summary>
        private TextBox tbSpek1;

        /// <summary>
        /// Komponenta návrhu "label2".
        /// </summary>
        private Label label2;

        /// <summary>
        /// Komponenta návrhu "btnDalsi".
        /// </summary>
        private Button btnDalsi;

        /// <summary>
        /// Komponenta návrhu "PicBox2".
        /// </summary>
        private PictureBox PicBox2;

        /// <summary>
        /// Komponenta návrhu "PicBox1".
        /// </summary>
        private PictureBox PicBox1;

        /// <summary>
        /// Komponenta návrhu "label1".
        /// </summary>
        private Label label1;

        /// <summary>
        /// Komponenta návrhu "btnPredchozi".
        /// </summary>
        private Button btnPredchozi;

        /// <summary>
        /// Komponenta návrhu "btnKonec".
        /// </summary>
        private Button btnKonec;

        /// <summary>
        /// Komponenta návrhu "label3".
        /// </summary>
        private Label label3;

        /// <summary>
        /// Komponenta návrhu "label4".
        /// </summary>
        private Label label4;

        /// <summary>
        /// Komponenta návrhu "tbID".
        /// </summary>
        private TextBox tbID;

        /// <summary>
        /// Komponenta návrhu "tbVaha".
        /// </summary>
        private TextBox tbVaha;

        /// <summary>
        /// Komponenta návrhu "pbID".
        /// </summary>
        private PictureBox pbID;

        /// <summary>
        /// Komponenta návrhu "lbl6".
        /// </summary>
        private Label lbl6;

        /// <summary>
        /// Komponenta návrhu "lblProgres".
        /// </summary>
        private Label lblProgres;

        /// <summary>
        /// Komponenta návrhu "label5".
        /// </summary>
        private Label label5;

        /// <summary>
        /// Komponenta návrhu "tbTrznice".
        /// </summary>
        private TextBox tbTrznice;

        /// <summary>
        /// Komponenta návrhu "lblChyba".
        /// </summary>
        private Label lblChyba;

        /// <summary>
        /// Komponenta návrhu "lblName".
        /// </summary>
        private Label lblName;

        /// <summary>
        /// Komponenta návrhu "tbSpek2".
        /// </summary>
        private TextBox tbSpek2;

#endregion

        /// <summary>
        /// Komponenta návrhu "tbSval".
        /// </summary>
        private TextBox tbSval;

        #region WINDOWS FORMS

        /// <summary>
        /// Wf designer.
        /// </summary>
        private PictureBox pbProhlizec;

        /// <summary>
        /// Komponenta drah formu Prohlizec.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Prohlizec));
            this.PicBox1 = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbSpek1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDalsi = new System.Windows.Forms.Button();
            this.PicBox2 = new System.Windows.Forms.PictureBox();
            this.tbSpek2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSval = new System.Windows.Forms.TextBox();
            this.btnPredchozi = new System.Windows.Forms.Button();
            this.btnKonec = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbID = new System.Windows.Forms.TextBox();
            this.tbVaha = new System.Windows.Forms.TextBox();
            this.pbID = new System.Windows.Forms.PictureBox();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblProgres = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbTrznice = new System.Windows.Forms.TextBox();
            this.lblChyba = new System.Windows.Forms.Label();
            this.pbProhlizec = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PicBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProhlizec)).BeginInit();
            this.SuspendLayout();
            // 
            // PicBox1
            // 
            this.PicBox1.Cursor = System.Windows.Forms.Cursors.Cross;
            this.PicBox1.Location = new System.Drawing.Point(19, 71);
            this.PicBox1.Name = "PicBox1";
            this.PicBox1.Size = new System.Drawing.Size(247, 433);
            this.PicBox1.TabIndex = 0;
            this.PicBox1.TabStop = false;
            this.PicBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PicBox1MouseClick);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(572, 111);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(97, 16);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Špek 1";
            // 
            // tbSpek1
            // 
            this.tbSpek1.Location = new System.Drawing.Point(572, 126);
            this.tbSpek1.Name = "tbSpek1";
            this.tbSpek1.ReadOnly = true;
            this.tbSpek1.Size = new System.Drawing.Size(77, 20);
            this.tbSpek1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(572, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "Špek 2";
            // 
            // btnDalsi
            // 
            this.btnDalsi.Location = new System.Drawing.Point(573, 355);
            this.btnDalsi.Name = "btnDalsi";
            this.btnDalsi.Size = new System.Drawing.Size(110, 34);
            this.btnDalsi.TabIndex = 4;
            this.btnDalsi.Text = "Další";
            this.btnDalsi.UseVisualStyleBackColor = true;
            this.btnDalsi.Click += new System.EventHandler(this.BtnDalsiClick);
            // 
            // PicBox2
            // 
            this.PicBox2.Cursor = System.Windows.Forms.Cursors.Cross;
            this.PicBox2.Location = new System.Drawing.Point(290, 71);
            this.PicBox2.Name = "PicBox2";
            this.PicBox2.Size = new System.Drawing.Size(247, 433);
            this.PicBox2.TabIndex = 5;
            this.PicBox2.TabStop = false;
            this.PicBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PicBox2MouseClick);
            // 
            // tbSpek2
            // 
            this.tbSpek2.Location = new System.Drawing.Point(572, 170);
            this.tbSpek2.Name = "tbSpek2";
            this.tbSpek2.ReadOnly = true;
            this.tbSpek2.Size = new System.Drawing.Size(77, 20);
            this.tbSpek2.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(573, 199);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "Sval";
            // 
            // tbSval
            // 
            this.tbSval.Location = new System.Drawing.Point(572, 214);
            this.tbSval.Name = "tbSval";
            this.tbSval.ReadOnly = true;
            this.tbSval.Size = new System.Drawing.Size(77, 20);
            this.tbSval.TabIndex = 8;
            // 
            // btnPredchozi
            // 
            this.btnPredchozi.Location = new System.Drawing.Point(572, 395);
            this.btnPredchozi.Name = "btnPredchozi";
            this.btnPredchozi.Size = new System.Drawing.Size(110, 34);
            this.btnPredchozi.TabIndex = 9;
            this.btnPredchozi.Text = "Předchozí";
            this.btnPredchozi.UseVisualStyleBackColor = true;
            this.btnPredchozi.Click += new System.EventHandler(this.BtnPredchoziClick);
            // 
            // btnKonec
            // 
            this.btnKonec.Enabled = false;
            this.btnKonec.Location = new System.Drawing.Point(573, 469);
            this.btnKonec.Name = "btnKonec";
            this.btnKonec.Size = new System.Drawing.Size(110, 34);
            this.btnKonec.TabIndex = 10;
            this.btnKonec.Text = "Uložit";
            this.btnKonec.UseVisualStyleBackColor = true;
            this.btnKonec.Click += new System.EventHandler(this.BtnKonecClick);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(573, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 23);
            this.label3.TabIndex = 11;
            this.label3.Text = "Číslo zvířete";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(572, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 27);
            this.label4.TabIndex = 12;
            this.label4.Text = "Váha";
            // 
            // tbID
            // 
            this.tbID.Location = new System.Drawing.Point(572, 40);
            this.tbID.Name = "tbID";
            this.tbID.Size = new System.Drawing.Size(78, 20);
            this.tbID.TabIndex = 13;
            this.tbID.Validating += new System.ComponentModel.CancelEventHandler(this.TbIDValidating);
            // 
            // tbVaha
            // 
            this.tbVaha.Location = new System.Drawing.Point(572, 84);
            this.tbVaha.Name = "tbVaha";
            this.tbVaha.Size = new System.Drawing.Size(77, 20);
            this.tbVaha.TabIndex = 14;
            this.tbVaha.Validating += new System.ComponentModel.CancelEventHandler(this.TbVahaValidating);
            // 
            // pbID
            // 
            this.pbID.Location = new System.Drawing.Point(19, 12);
            this.pbID.Name = "pbID";
            this.pbID.Size = new System.Drawing.Size(172, 24);
            this.pbID.TabIndex = 15;
            this.pbID.TabStop = false;
            // 
            // lbl6
            // 
            this.lbl6.Location = new System.Drawing.Point(19, 40);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(48, 18);
            this.lbl6.TabIndex = 16;
            this.lbl6.Text = "Chyba:";
            // 
            // lblProgres
            // 
            this.lblProgres.Location = new System.Drawing.Point(572, 328);
            this.lblProgres.Name = "lblProgres";
            this.lblProgres.Size = new System.Drawing.Size(109, 27);
            this.lblProgres.TabIndex = 17;
            this.lblProgres.Text = "Progres";
            this.lblProgres.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(569, 246);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 23);
            this.label5.TabIndex = 18;
            this.label5.Text = "Tržnice";
            // 
            // tbTrznice
            // 
            this.tbTrznice.Location = new System.Drawing.Point(572, 262);
            this.tbTrznice.Name = "tbTrznice";
            this.tbTrznice.Size = new System.Drawing.Size(77, 20);
            this.tbTrznice.TabIndex = 19;
            // 
            // lblChyba
            // 
            this.lblChyba.Location = new System.Drawing.Point(73, 40);
            this.lblChyba.Name = "lblChyba";
            this.lblChyba.Size = new System.Drawing.Size(463, 18);
            this.lblChyba.TabIndex = 20;
            // 
            // pbProhlizec
            // 
            this.pbProhlizec.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbProhlizec.Image = ((System.Drawing.Image)(resources.GetObject("pbProhlizec.Image")));
            this.pbProhlizec.Location = new System.Drawing.Point(197, 12);
            this.pbProhlizec.Name = "pbProhlizec";
            this.pbProhlizec.Size = new System.Drawing.Size(20, 20);
            this.pbProhlizec.TabIndex = 21;
            this.pbProhlizec.TabStop = false;
            // 
            // Prohlizec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 526);
            this.Controls.Add(this.pbProhlizec);
            this.Controls.Add(this.lblChyba);
            this.Controls.Add(this.tbTrznice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblProgres);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.pbID);
            this.Controls.Add(this.tbVaha);
            this.Controls.Add(this.tbID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnKonec);
            this.Controls.Add(this.btnPredchozi);
            this.Controls.Add(this.tbSval);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSpek2);
            this.Controls.Add(this.PicBox2);
            this.Controls.Add(this.btnDalsi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSpek1);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.PicBox1);
            this.MaximizeBox = false;
            this.Name = "Prohlizec";
            this.Text = "Manuální analýza";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProhlizecFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PicBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProhlizec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

#endregion
    }
}
