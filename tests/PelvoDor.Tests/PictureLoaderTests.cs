/*
 * Exercises the picture-sorting flow that splits one exported measurement folder between the
 * original animal and an extra animal. Private handlers such as pb_Click and ActivatePanel are
 * reached through Pomocnik.Zavolej. Every window that opens is answered through Pomocnik.Obsluz,
 * which records the window titles in order and closes any window the handler does not claim.
 * PictureLoader.SeznamPanelu is static and keeps its contents between tests, so each test clears
 * it first. Saved files are checked under Variables.AdresaProUkladani, which NoveHlavniOkno sets
 * up again from an emptied work folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PelvoDor.Tests
{
    public class PictureLoaderTests
    {
        [Fact]
        public void DataPaneluMaDvaSloty()
        {
            DataPanelu panel = new DataPanelu("1234");
            panel.AddPicture("a.BMP");
            panel.AddPicture("b.BMP");
            panel.AddPicture("c.BMP");
            // Three adds yield only two names, so c.BMP was refused once both slots were full.
            Assert.Equal("a.BMP|b.BMP", panel.ToString());

            panel.RemovePicture("a.BMP");
            Assert.Equal(1, panel.PocetObrazku);
            panel.AddPicture("c.BMP");
            // Removing a.BMP frees the first slot and the next add fills it. Order therefore
            // follows slots rather than insertion, and c.BMP now comes before b.BMP.
            Assert.Equal("c.BMP|b.BMP", panel.ToString());
        }

        [Theory]
        [InlineData("PictureBox10", "10")]
        [InlineData("panelCisla", "")]
        public void GetControlNumberVratiKoncoveCislice(string jmeno, string cislo)
        {
            // Only the trailing digits are returned. A name with none gives an empty string, as
            // panelCisla shows.
            Assert.Equal(cislo, PictureLoader.GetControlNumber(jmeno));
        }

        [Fact]
        public void CisloForLoaderPrijmeJenCislo()
        {
            // Accepted numbers are appended to this static list, so it is emptied first to make
            // Single() below meaningful.
            PictureLoader.SeznamPanelu.Clear();
            DialogResult vysledek = DialogResult.None;
            var okna = Pomocnik.Obsluz(() => vysledek = new CisloForLoader().ShowDialog(), okno =>
            {
                if (!(okno is CisloForLoader))
                {
                    return false;
                }
                TextBox cislo = Pomocnik.Prvek<TextBox>(okno, "tbCislo");
                // Each text is submitted in turn on the same dialog. Empty and 12a are rejected,
                // and each raises an error window that Obsluz closes because the handler returns
                // false for it. 42 is accepted and ends the dialog.
                foreach (string text in new[] { "", "12a", "42" })
                {
                    cislo.Text = text;
                    Pomocnik.Prvek<Button>(okno, "btnOk").PerformClick();
                }
                return true;
            });
            Assert.Equal(DialogResult.OK, vysledek);
            Assert.Equal(new[] { "Nové zvíře", "Chybné zadání", "Chybné zadání" }, okna);
            // 42 is stored left-padded with zeros to seven digits.
            Assert.Equal("0000042", PictureLoader.SeznamPanelu.Single().CisloZvirete);

            okna = Pomocnik.Obsluz(() => vysledek = new CisloForLoader().ShowDialog(), okno =>
            {
                Pomocnik.Prvek<Button>(okno, "btnStorno").PerformClick();
                return true;
            });
            Assert.Equal(DialogResult.Cancel, vysledek);
            // Cancel must not add a panel, so the list still holds only the animal from the first
            // run.
            Assert.Single(PictureLoader.SeznamPanelu);
        }

        [Fact]
        public void NacteniRozdeliCtyriSnimkyNaDveZvirata()
        {
            MainForm hlavni = Pomocnik.NoveHlavniOkno();
            PictureLoader.SeznamPanelu.Clear();
            // A unique temp folder keeps repeated runs from seeing old exports.
            string export = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid());
            foreach (string snimek in new[] { "1.BMP", "2.BMP", "3.BMP", "4.BMP" })
            {
                Pomocnik.Snimek(Path.Combine(export, Pomocnik.Zvire, "SMP0001", snimek), null);
            }

            var okna = Pomocnik.Obsluz(() => hlavni.NactiMereni(export), okno =>
            {
                if (okno is PictureLoader)
                {
                    // Pictures 1 and 2 go to the first animal. After panel 2 is activated, the
                    // number dialog is answered below with 555, and pictures 3 and 4 go to that
                    // animal.
                    Vyber(okno, 1, 2);
                    Pomocnik.Zavolej(okno, "ActivatePanel", 2);
                    Vyber(okno, 3, 4);
                }
                else if (okno is CisloForLoader)
                {
                    Pomocnik.Prvek<TextBox>(okno, "tbCislo").Text = "555";
                    Pomocnik.Prvek<Button>(okno, "btnOk").PerformClick();
                    return true;
                }
                // Returning false lets Obsluz close the loader once the selection is made, and
                // likewise the Načtení měření window that follows.
                return false;
            });

            Assert.Equal(new[] { "Výběr obrázků", "Nové zvíře", "Načtení měření" }, okna);
            // The extra animal is recorded under its zero-padded number.
            Assert.Equal(new[] { "0000555" }, Variables.SeznamNadpocetnych);
            string[] prvni = Directory.GetFiles(Pomocnik.Cesta("data", Pomocnik.Zvire, "SMP0001"));
            // Under duplicates, the extra animal's folder name is the new seven-digit number
            // followed by the original folder's 12345678-01-1 suffix.
            string[] druhe = Directory.GetFiles(Pomocnik.Cesta("data", "duplicates", "000055512345678-01-1", "SMP0001"));
            Assert.Equal(2, prvni.Length);
            Assert.Equal(2, druhe.Length);
            // Four distinct names across both folders means each picture was saved once and none
            // went to both animals.
            Assert.Equal(4, prvni.Concat(druhe).Select(Path.GetFileName).Distinct().Count());
        }

        [Fact]
        public void ZruseniPrirazeniPlatiProVlastnikaASnimkyZPodadresareSeUlozi()
        {
            MainForm hlavni = Pomocnik.NoveHlavniOkno();
            PictureLoader.SeznamPanelu.Clear();
            string export = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid());
            string smp = Path.Combine(export, Pomocnik.Zvire, "SMP0001");
            // Two pictures sit in subfolder X to check that pictures below SMP0001 are saved as
            // well.
            foreach (string snimek in new[] { "1.BMP", "2.BMP", Path.Combine("X", "3.BMP"), Path.Combine("X", "4.BMP") })
            {
                Pomocnik.Snimek(Path.Combine(smp, snimek), null);
            }
            string pocetPoZruseni = null;
            Func<Form, bool> obsluha = okno =>
            {
                if (okno is PictureLoader)
                {
                    Vyber(okno, "1.BMP", "2.BMP");
                    Pomocnik.Zavolej(okno, "ActivatePanel", 2);
                    // 2.BMP patří prvnímu zvířeti: první klik mu jej vezme, druhý jej dá zvířeti 555
                    Vyber(okno, "2.BMP");
                    // This is read right after the first click on 2.BMP. The first animal is down
                    // to one picture, so that click only took the picture away.
                    pocetPoZruseni = Pomocnik.Prvek<Label>(okno, "lblPocetObrazku1").Text;
                    // The second click on 2.BMP now assigns it to 555, together with 3.BMP.
                    Vyber(okno, "2.BMP", "3.BMP");
                    Pomocnik.Zavolej(okno, "ActivatePanel", 1);
                    // 4.BMP, from subfolder X, goes to the first animal.
                    Vyber(okno, "4.BMP");
                    okno.Close();
                    if (PictureLoader.SeznamPanelu.Count > 0)
                    {
                        // uložení selhalo: zavřít bez ukládání, ať test nezůstane viset
                        PictureLoader.SeznamPanelu.Clear();
                        okno.Close();
                    }
                    return true;
                }
                else if (okno is CisloForLoader)
                {
                    Pomocnik.Prvek<TextBox>(okno, "tbCislo").Text = "555";
                    Pomocnik.Prvek<Button>(okno, "btnOk").PerformClick();
                    return true;
                }
                return false;
            };

            // výjimka při zavírání okna nesmí nastat; zachycená nenechá test viset
            List<string> chyby = new List<string>();
            ThreadExceptionEventHandler zachyt = (o, e) => chyby.Add(e.Exception.Message);
            // Exceptions thrown on the UI thread while the dialogs run reach this handler instead
            // of ending the message loop. The handler is detached right after both runs so other
            // tests are unaffected.
            Application.ThreadException += zachyt;
            var okna = Pomocnik.Obsluz(() => hlavni.NactiMereni(export), obsluha);
            // stejný adresář podruhé: soubory v cíli už jsou
            okna.AddRange(Pomocnik.Obsluz(() => new PictureLoader(smp).ShowDialog(), obsluha));
            Application.ThreadException -= zachyt;

            Assert.Empty(chyby);
            Assert.Equal(new[] { "Výběr obrázků", "Nové zvíře", "Načtení měření", "Výběr obrázků", "Nové zvíře" }, okna);
            Assert.Equal("Počet obrázků : 1", pocetPoZruseni);
            // Directory.GetFiles is not recursive, so 4.BMP from X is expected directly in
            // SMP0001. The second run must leave the same split.
            Assert.Equal(new[] { "1.BMP", "4.BMP" }, Directory.GetFiles(Pomocnik.Cesta("data", Pomocnik.Zvire, "SMP0001")).Select(Path.GetFileName).OrderBy(s => s));
            Assert.Equal(new[] { "2.BMP", "3.BMP" }, Directory.GetFiles(Pomocnik.Cesta("data", "duplicates", "000055512345678-01-1", "SMP0001")).Select(Path.GetFileName).OrderBy(s => s));
        }

        /// <summary>
        /// Klikne na obrázky podle jména souboru nad nimi.
        /// </summary>
        private static void Vyber(Form loader, params string[] soubory)
        {
            foreach (string soubor in soubory)
            {
                // First throws when no label shows that file name. The label's trailing number is
                // the number of the PictureBox it sits over.
                Label popisek = Pomocnik.Prvek<Panel>(loader, "panel").Controls.OfType<Label>().First(l => l.Name.StartsWith("lblOverPicture") && l.Text == soubor);
                Vyber(loader, int.Parse(PictureLoader.GetControlNumber(popisek.Name)));
            }
        }

        private static void Vyber(Form loader, params int[] obrazky)
        {
            foreach (int obrazek in obrazky)
            {
                // pb_Click is private, so it is invoked by reflection with the PictureBox as
                // sender.
                Pomocnik.Zavolej(loader, "pb_Click", Pomocnik.Prvek<PictureBox>(loader, "PictureBox" + obrazek), EventArgs.Empty);
            }
        }
    }
}
