/*
 * Builds a window that shows every BMP under a folder as thumbnails in two columns, lets the user
 * give each animal at most two pictures, and copies the chosen pairs to a save folder when the
 * window closes. The animal list is the static SeznamPanelu, where panel number N in the top strip
 * matches entry N-1; the constructor adds the first animal, taken from the parent folder name.
 * Related controls share a number at the end of their names (PictureBoxN, lblPicN,
 * lblOverPictureN, lblPanelN, lblPocetObrazkuN), and GetControlNumber reads it back so handlers
 * can find them with Controls.Find. Closing runs PictureLoaderFormClosing, which calls SaveData to
 * copy the files and empty the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;


namespace PelvoDor
{
    public class PictureLoader : Form
    {
        /// <summary>
        /// File paths in GetFiles order; picture N on screen is allfiles[N-1], which pb_DoubleClick
        /// relies on.
        /// </summary>
        private string[] allfiles;
        /// <summary>
        /// Static, so it outlives a single form; SaveData clears it at the end so the next form
        /// starts with one animal again.
        /// </summary>
        public static List<DataPanelu> SeznamPanelu = new List<DataPanelu>();
        /// <summary>
        /// Kept so SaveData can rebuild the target folder name from the same path parts the
        /// constructor parsed.
        /// </summary>
        private string SourceAdresar;

        public PictureLoader(string adresar)
        {

            this.InitializeComponent();
            // rozložení po přizpůsobení velikosti písmu, handler proběhl už uvnitř InitializeComponent
            this.PictureLoaderResize(this, EventArgs.Empty);
            this.pbLoader.Click += new EventHandler(MainForm.pbHelpClick);
            SourceAdresar = adresar;
            // With no trailing separator, the second-to-last part is the parent folder name, split
            // on '-'.
            string[] pom = adresar.Split(Path.DirectorySeparatorChar);

            string[] pom1 = pom[pom.Length - 2].Split('-');
            // The animal number is the first dash-separated part minus its last 8 characters, e.g.
            // "ABC12345678-x-y" gives "ABC".
            string CisloZvirete = pom1[0].Substring(0, pom1[0].Length-8);


            // This entry becomes panel 1, which the designer already shows as a created animal
            // with its count label.
            SeznamPanelu.Add(new DataPanelu(CisloZvirete));
            this.lblPanel1.Text = SeznamPanelu[0].CisloZvirete;
            this.ActivatePanel(1);

            allfiles = Directory.GetFiles(adresar, "*.BMP", SearchOption.AllDirectories);
            int pocet = 0;
            int top = 0;
            int i = 0;
            foreach (string soubor in allfiles) {
                pocet++;
                // Odd numbers go to the left column and even ones to the right; the value in top
                // is used as the X coordinate and i as Y.
                if (pocet % 2 == 0) {
                    top = 350;
                } else {
                    top = 20;
                }
                // Two pictures share a row 275 pixels tall; picture 3 gives 25 + 1 * 275 = 300, so
                // its name label sits at Y 280 and its status label at Y 520.
                i = 25 + ((pocet - 1) / 2) * 275;
                Label lblPicture = new Label();
                lblPicture.Name = "lblOverPicture" + pocet;
                lblPicture.Location = new Point(top, i - 20);

                lblPicture.Size = new Size(300, 25);
                lblPicture.TextAlign = ContentAlignment.MiddleLeft;
                lblPicture.Text = Path.GetFileName(soubor);
                this.panel.Controls.Add(lblPicture);

                PictureBox newpb = new PictureBox();
                newpb.Name = "PictureBox" + pocet;

                newpb.Size = new Size(300, 225);
                newpb.Location = new Point(top, i);


                // Disposing the loaded image right after scaling keeps only the 300-wide copy in
                // memory and releases the file that Image.FromFile holds open.
                using (Image zdroj = Image.FromFile(soubor)) {
                    newpb.Image = PictureLoader.ResizeImage(zdroj, 300);
                }

                newpb.Click += new EventHandler(pb_Click);
                newpb.DoubleClick += new EventHandler(pb_DoubleClick);
                this.panel.Controls.Add(newpb);

                Label lblusedPicture = new Label();
                lblusedPicture.Name = "lblPic" + pocet;
                lblusedPicture.Location = new Point(top, i + 220);

                lblusedPicture.Size = new Size(300, 25);
                lblusedPicture.TextAlign = ContentAlignment.MiddleCenter;
                // The lower label holds the owning animal's number; empty means the picture is not
                // assigned yet.
                lblusedPicture.Text = "";
                this.panel.Controls.Add(lblusedPicture);

            }
        }
        /// <summary>
        /// Assigns the clicked picture to the active animal or unassigns it, keeping the lower
        /// label, the DataPanelu entry and the panel's count label in step.
        /// </summary>
        void pb_Click(object sender, EventArgs e)
        {
            PictureBox obrazek = (PictureBox)sender;
            string CisloObrazku = GetControlNumber(obrazek.Name);
            string CtrlName = "lblPic" + CisloObrazku;
            Control[] ctrl = this.Controls.Find(CtrlName, true);
            Label lblKonecnyObrazek = (Label)ctrl[0];
            CtrlName = "lblOverPicture" + CisloObrazku;
            ctrl = this.Controls.Find(CtrlName, true);
            Label lblupperPicture = (Label)ctrl[0];
            // An empty lower label means the picture is unassigned. Otherwise the click unassigns
            // it from the animal that holds it, which need not be the active one.
            int CisloPanelu = this.ActivePanel;
            if (lblKonecnyObrazek.Text == "") {
                // Each animal may hold at most two pictures; a third click shows a warning and
                // changes nothing.
                if (SeznamPanelu[this.ActivePanel - 1].PocetObrazku < 2) {
                    lblKonecnyObrazek.Text = SeznamPanelu[this.ActivePanel - 1].CisloZvirete;
                    SeznamPanelu[this.ActivePanel - 1].AddPicture(lblupperPicture.Text);
                } else {
                    MessageBox.Show("Zvíře již má vybrány dva obrázky", "Chyba v zadání", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            } else {
                // Matching both the shown animal number and the file name picks the entry that
                // actually holds this file; adding 1 turns the list index back into a panel
                // number.
                CisloPanelu = SeznamPanelu.FindIndex(p => p.CisloZvirete == lblKonecnyObrazek.Text && (p.PredniObrazek == lblupperPicture.Text || p.ZadniObrazek == lblupperPicture.Text)) + 1;
                SeznamPanelu[CisloPanelu - 1].RemovePicture(lblupperPicture.Text);
                lblKonecnyObrazek.Text = "";
            }
            // Only the count label of the affected panel is refreshed; it exists for panel 1 and
            // for every panel created through ActivatePanel.
            CtrlName = "lblPocetObrazku" + CisloPanelu;
            ctrl = this.Controls.Find(CtrlName, true);
            lblKonecnyObrazek = (Label)ctrl[0];
            lblKonecnyObrazek.Text = "Počet obrázků : " + SeznamPanelu[CisloPanelu - 1].PocetObrazku;
        }
        /// <summary>
        /// Shows the double-clicked picture at 700 pixels wide in the shared pbDetail box,
        /// reloading it from disk rather than enlarging the thumbnail.
        /// </summary>
        void pb_DoubleClick(object sender, EventArgs e)
        {
            PictureBox obrazek = (PictureBox)sender;
            string CisloObrazku = GetControlNumber(obrazek.Name);
            pbDetail.Visible = true;
            // The previous detail bitmap is disposed before it is replaced so repeated
            // double-clicks do not pile up images.
            if (pbDetail.Image != null) {
                pbDetail.Image.Dispose();
            }
            using (Image zdroj = Image.FromFile(allfiles[int.Parse(CisloObrazku) - 1])) {
                pbDetail.Image = PictureLoader.ResizeImage(zdroj, 700);
            }
        }
        /// <summary>
        /// Returns a new bitmap of the given width with the height scaled to keep the aspect ratio;
        /// the caller owns and must dispose it.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width)
        {
            float ratio = (float)width / (float)image.Width;

            // For a 640x480 source and width 300, ratio is 0.46875 and height 225, which fills the
            // 300x225 thumbnail box exactly.
            int height = System.Convert.ToInt32(image.Height * ratio);

            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            // libgdiplus (Mono) načte BMP s rozlišením 0, které SetResolution odmítne.
            if (image.HorizontalResolution > 0) {
                destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            }

            using (var graphics = Graphics.FromImage(destImage)) {
                // SourceCopy writes pixels instead of blending them over the empty destination.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes()) {
                    // TileFlipXY makes the bicubic filter sample mirrored pixels at the borders
                    // instead of the transparent outside area, avoiding a faint frame.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }
            return destImage;
        }
        private void PbDetailClick(object sender, EventArgs e)
        {
            this.pbDetail.Visible = false;
        }
        private void PanelClick(object sender, EventArgs e)
        {
            Panel pnl = (Panel)sender;
            int CisloPanelu = int.Parse(GetControlNumber(pnl.Name));
            this.ActivatePanel(CisloPanelu);
        }
        private int ActivePanel = 1;
        private Color HighlitedColor = Color.Gold;
        /// <summary>
        /// Selects the panel with the given number; if it is still the "Nové zvíře" placeholder, it
        /// first asks for the animal through CisloForLoader.
        /// </summary>
        private void ActivatePanel(int CisloPanelu)
        {
            string name = "lblPanel" + CisloPanelu;
            Control[] ctrl = this.Controls.Find(name, true);
            Label Lbl = (Label)ctrl[0];
            bool pokracovat = true;
            if (Lbl != null) {
                if (Lbl.Text == "Nové zvíře") {
                    // The dialog opens just below and right of the clicked label.
                    CisloForLoader f1 = new CisloForLoader();
                    f1.StartPosition = FormStartPosition.Manual;
                    f1.Left = Lbl.PointToScreen(System.Drawing.Point.Empty).X + 10;
                    f1.Top = Lbl.PointToScreen(System.Drawing.Point.Empty).Y + 10;


                    DialogResult result = f1.ShowDialog();
                    if (result == DialogResult.OK) {
                        pokracovat = true;
                        // After OK the code reads SeznamPanelu[CisloPanelu - 1], so an entry for
                        // this panel must exist by then.
                        Lbl.Text = SeznamPanelu[CisloPanelu - 1].CisloZvirete;
                        Lbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                        Lbl.ForeColor = Color.Black;
                        name = "panelCisla" + CisloPanelu;
                        ctrl = this.Controls.Find(name, true);
                        Panel panelcisla = (Panel)ctrl[0];

                        Label lblPocetObrazku = new Label();

                        panelcisla.Controls.Add(lblPocetObrazku);
                        lblPocetObrazku.Location = new System.Drawing.Point(14, 23);
                        lblPocetObrazku.Name = "lblPocetObrazku" + CisloPanelu;
                        lblPocetObrazku.Size = new System.Drawing.Size(100, 15);
                        lblPocetObrazku.TabIndex = 1;
                        lblPocetObrazku.Text = "Počet obrázků: 0";
                        lblPocetObrazku.Click += new EventHandler(lblInPanelClick);

                        // Each created animal spawns a new placeholder panel with the next number,
                        // so there is always exactly one "Nové zvíře" panel at the end of the
                        // strip.
                        Panel newpc = new Panel();
                        Label newpcn = new Label();
                        newpc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        newpc.Controls.Add(newpcn);
                        // FlowLayoutPanel arranges its children in order, so this Location does
                        // not decide where the panel appears.
                        newpc.Location = new System.Drawing.Point(3, 3);
                        newpc.Name = "panelCisla" + (CisloPanelu + 1);
                        newpc.Size = new System.Drawing.Size(120, 42);
                        newpc.TabIndex = 3;
                        newpc.Click += new EventHandler(PanelClick);

                        newpcn.Location = new System.Drawing.Point(3, 2);
                        newpcn.Name = "lblPanel" + (CisloPanelu + 1);
                        newpcn.Size = new System.Drawing.Size(114, 23);
                        newpcn.TabIndex = 0;
                        newpcn.Text = "Nové zvíře";
                        newpcn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                        newpcn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                        newpcn.ForeColor = System.Drawing.SystemColors.MenuHighlight;
                        newpcn.Click += new EventHandler(lblInPanelClick);
                        flowLayoutPanel.Controls.Add(newpc);
                    } else {
                        // On cancel the placeholder stays as it is and the highlight and
                        // ActivePanel do not change.
                        pokracovat = false;
                    }
                }
                if (pokracovat) {


                    // Only Panel children are compared; the matching one turns gold and becomes
                    // ActivePanel, all others get the default colour.
                    foreach (Control cn in this.Controls["flowLayoutPanel"].Controls) {
                        if (cn.GetType() == typeof(Panel)) {
                            if (CisloPanelu == int.Parse(GetControlNumber(cn.Name))) {
                                cn.BackColor = this.HighlitedColor;
                                this.ActivePanel = CisloPanelu;
                            } else {
                                cn.BackColor = SystemColors.Control;
                            }
                        }
                    }
                }
            }
        }
        private void lblInPanelClick(object sender, EventArgs e)
        {
            Label pnl = (Label)sender;
            int CisloPanelu = int.Parse(GetControlNumber(pnl.Name));

            this.ActivatePanel(CisloPanelu);
        }
        /// <summary>
        /// Returns the trailing digits of a control name. Scanning from the end, the first
        /// non-digit found sets the start, e.g. "lblPic12" stops at 'c' and returns "12".
        /// </summary>
        public static string GetControlNumber(string CtrlName)
        {
            string ret = "";
            int cz = 0;
            int vysl;
            for (int i = CtrlName.Length - 1; i > 1; i--) {
                if (!int.TryParse(CtrlName.Substring(i, 1), out vysl)) {
                    if (cz == 0) {
                        // Later non-digits further left are ignored because cz is already set; if
                        // no non-digit is found at index 2 or above, cz stays 0 and the whole name
                        // is returned.
                        cz = i + 1;
                    }
                }
            }
            ret = CtrlName.Substring(cz, CtrlName.Length - cz);
            return ret;
        }
        private void BtnKonecClick(object sender, EventArgs e)
        {
            // Saving happens in PictureLoaderFormClosing, which Close triggers.
            this.Close();
        }
        /// <summary>
        /// Copies both pictures of each animal that has exactly two; the first list entry goes to
        /// data\, every later one to data\duplicates\ and is recorded in
        /// Variables.SeznamNadpocetnych.
        /// </summary>
        private void SaveData()
        {
            int pom = 0;
            foreach (DataPanelu PanelDat in SeznamPanelu) {
                if (PanelDat.PocetObrazku == 2) {
                    string destinationPath;
                    // pom counts every entry, including skipped incomplete ones, so only the entry
                    // at index 0 can go to data\.
                    if (pom == 0) {
                        destinationPath = Variables.AdresaProUkladani + @"data\";
                    } else {
                        Variables.SeznamNadpocetnych.Add(PanelDat.CisloZvirete);
                        destinationPath = Variables.AdresaProUkladani + @"data\duplicates\";
                    }
                    string[] castiCesty = SourceAdresar.Split(Path.DirectorySeparatorChar);
                    string[] pom1 = castiCesty[castiCesty.Length - 2].Split('-');
                    string datum = pom1[0].Substring(0, pom1[0].Length-8);
                    // For source ".../ABC12345678-x-y/Z" and animal "Q7" this gives
                    // "Q712345678-x-y\Z\": the animal number replaces the prefix, and the last
                    // path part becomes a subfolder.
                    string popisek = PanelDat.CisloZvirete + pom1[0].Substring(pom1[0].Length-8, 8) + "-" + pom1[1] + "-" + pom1[2]+"\\" + castiCesty[castiCesty.Length - 1]+"\\";
                    destinationPath += popisek;
                    if (!System.IO.Directory.Exists(destinationPath)) {
                        System.IO.Directory.CreateDirectory(destinationPath);
                    }

                    // The source is looked up in allfiles, because a picture may lie in a subfolder.
                    // Existing files in the target are overwritten, as in Vysledky.ProcessDirectory.
                    System.IO.File.Copy(Array.Find(allfiles, soubor => Path.GetFileName(soubor) == PanelDat.PredniObrazek), destinationPath + PanelDat.PredniObrazek, true);
                    System.IO.File.Copy(Array.Find(allfiles, soubor => Path.GetFileName(soubor) == PanelDat.ZadniObrazek), destinationPath + PanelDat.ZadniObrazek, true);

                }
                pom++;
            }
            SeznamPanelu.Clear();


        }

        #region Inicializace formulare
        /// <summary>
        /// Keeps the save button at the right edge and stretches the scroll panel and the animal
        /// strip with the form.
        /// </summary>
        private void PictureLoaderResize(object sender, EventArgs e)
        {
            int sirka = this.Width;
            int vyska = this.Height;
            btnKonec.Location = new Point(sirka - 163, 12);
            panel.Size = new Size(sirka - 59, vyska - 145);
            flowLayoutPanel.Size = new Size(sirka - 362, 67);
        }
        /// <summary>
        /// Runs on every close, including the save button: with any animal short of two pictures,
        /// Retry cancels the close and Cancel saves anyway, skipping incomplete animals.
        /// </summary>
        private void PictureLoaderFormClosing(object sender, FormClosingEventArgs e)
        {
            bool jsounullne = false;
            foreach (DataPanelu PanelDat in SeznamPanelu) {
                if (PanelDat.PocetObrazku < 2) {
                    jsounullne = true;
                }
            }
            if (jsounullne) {
                DialogResult result = MessageBox.Show("Některé zvíře nemá vybrány dva obrázky. Prosím vyberte je. V opačném případě bude takové zvíře ignorováno", "Chyba v zadávání", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                if (result != DialogResult.Retry) {
                    this.SaveData();
                } else {
                    e.Cancel = true;
                }
            } else {
                this.SaveData();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel 1 is the folder's animal with a count label, panel 2 the first
        /// "Nové zvíře" placeholder, and pbDetail lives inside the scroll panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureLoader));
            this.label1 = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.pbDetail = new System.Windows.Forms.PictureBox();
            this.panelCisla2 = new System.Windows.Forms.Panel();
            this.lblPanel2 = new System.Windows.Forms.Label();
            this.panelCisla1 = new System.Windows.Forms.Panel();
            this.lblPocetObrazku1 = new System.Windows.Forms.Label();
            this.lblPanel1 = new System.Windows.Forms.Label();
            this.btnKonec = new System.Windows.Forms.Button();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pbLoader = new System.Windows.Forms.PictureBox();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDetail)).BeginInit();
            this.panelCisla2.SuspendLayout();
            this.panelCisla1.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoader)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Vyberte obrázky patřící k číslu ";
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel.Controls.Add(this.pbDetail);
            this.panel.Location = new System.Drawing.Point(14, 94);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(752, 561);
            this.panel.TabIndex = 1;
            // 
            // pbDetail
            // 
            this.pbDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbDetail.Location = new System.Drawing.Point(27, 13);
            this.pbDetail.Name = "pbDetail";
            this.pbDetail.Size = new System.Drawing.Size(700, 456);
            this.pbDetail.TabIndex = 0;
            this.pbDetail.TabStop = false;
            this.pbDetail.Visible = false;
            this.pbDetail.Click += new System.EventHandler(this.PbDetailClick);
            // 
            // panelCisla2
            // 
            this.panelCisla2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCisla2.Controls.Add(this.lblPanel2);
            this.panelCisla2.Location = new System.Drawing.Point(129, 3);
            this.panelCisla2.Name = "panelCisla2";
            this.panelCisla2.Size = new System.Drawing.Size(120, 42);
            this.panelCisla2.TabIndex = 2;
            this.panelCisla2.Click += new System.EventHandler(this.PanelClick);
            // 
            // lblPanel2
            // 
            this.lblPanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPanel2.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblPanel2.Location = new System.Drawing.Point(3, 2);
            this.lblPanel2.Name = "lblPanel2";
            this.lblPanel2.Size = new System.Drawing.Size(114, 23);
            this.lblPanel2.TabIndex = 0;
            this.lblPanel2.Text = "Nové zvíře";
            this.lblPanel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblPanel2.Click += new System.EventHandler(this.lblInPanelClick);
            // 
            // panelCisla1
            // 
            this.panelCisla1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCisla1.Controls.Add(this.lblPocetObrazku1);
            this.panelCisla1.Controls.Add(this.lblPanel1);
            this.panelCisla1.Location = new System.Drawing.Point(3, 3);
            this.panelCisla1.Name = "panelCisla1";
            this.panelCisla1.Size = new System.Drawing.Size(120, 42);
            this.panelCisla1.TabIndex = 3;
            this.panelCisla1.Click += new System.EventHandler(this.PanelClick);
            // 
            // lblPocetObrazku1
            // 
            this.lblPocetObrazku1.Location = new System.Drawing.Point(14, 23);
            this.lblPocetObrazku1.Name = "lblPocetObrazku1";
            this.lblPocetObrazku1.Size = new System.Drawing.Size(100, 15);
            this.lblPocetObrazku1.TabIndex = 1;
            this.lblPocetObrazku1.Text = "Počet obrázků: 0";
            this.lblPocetObrazku1.Click += new System.EventHandler(this.lblInPanelClick);
            // 
            // lblPanel1
            // 
            this.lblPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPanel1.Location = new System.Drawing.Point(3, 2);
            this.lblPanel1.Name = "lblPanel1";
            this.lblPanel1.Size = new System.Drawing.Size(114, 23);
            this.lblPanel1.TabIndex = 0;
            this.lblPanel1.Text = "Popisek";
            this.lblPanel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblPanel1.Click += new System.EventHandler(this.lblInPanelClick);
            // 
            // btnKonec
            // 
            this.btnKonec.Location = new System.Drawing.Point(648, 12);
            this.btnKonec.Name = "btnKonec";
            this.btnKonec.Size = new System.Drawing.Size(117, 41);
            this.btnKonec.TabIndex = 4;
            this.btnKonec.Text = "Uložit";
            this.btnKonec.UseVisualStyleBackColor = true;
            this.btnKonec.Click += new System.EventHandler(this.BtnKonecClick);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.Controls.Add(this.panelCisla1);
            this.flowLayoutPanel.Controls.Add(this.panelCisla2);
            this.flowLayoutPanel.Location = new System.Drawing.Point(179, 9);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(449, 67);
            this.flowLayoutPanel.TabIndex = 5;
            this.flowLayoutPanel.WrapContents = false;
            // 
            // pbLoader
            // 
            this.pbLoader.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbLoader.Image = ((System.Drawing.Image)(resources.GetObject("pbLoader.Image")));
            this.pbLoader.Location = new System.Drawing.Point(149, 9);
            this.pbLoader.Name = "pbLoader";
            this.pbLoader.Size = new System.Drawing.Size(20, 20);
            this.pbLoader.TabIndex = 8;
            this.pbLoader.TabStop = false;
            // 
            // PictureLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 667);
            this.Controls.Add(this.pbLoader);
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.btnKonec);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(811, 706);
            this.Name = "PictureLoader";
            this.Text = "Výběr obrázků";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PictureLoaderFormClosing);
            this.Resize += new System.EventHandler(this.PictureLoaderResize);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbDetail)).EndInit();
            this.panelCisla2.ResumeLayout(false);
            this.panelCisla1.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLoader)).EndInit();
            this.ResumeLayout(false);

        }
        private IContainer components;
        private Label label1;
        private Panel panel;
        private Panel panelCisla2;
        private Label lblPanel2;
        private Panel panelCisla1;
        private Label lblPanel1;
        private Button btnKonec;
        private FlowLayoutPanel flowLayoutPanel;
        /// <summary>
        /// Added to the scroll panel before any thumbnail, so it is first in z-order and covers the
        /// thumbnails when shown; clicking it hides it again.
        /// </summary>
        private PictureBox pbDetail;
        private Label lblPocetObrazku1;
        private PictureBox pbLoader;
        #endregion
    }
}
