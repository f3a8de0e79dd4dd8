using System;
using System.IO;
using System.Linq;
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
            Assert.Equal("a.BMP|b.BMP", panel.ToString());

            panel.RemovePicture("a.BMP");
            Assert.Equal(1, panel.PocetObrazku);
            panel.AddPicture("c.BMP");
            Assert.Equal("c.BMP|b.BMP", panel.ToString());
        }

        [Theory]
        [InlineData("PictureBox10", "10")]
        [InlineData("panelCisla", "")]
        public void GetControlNumberVratiKoncoveCislice(string jmeno, string cislo)
        {
            Assert.Equal(cislo, PictureLoader.GetControlNumber(jmeno));
        }

        [Fact]
        public void CisloForLoaderPrijmeJenCislo()
        {
            PictureLoader.SeznamPanelu.Clear();
            DialogResult vysledek = DialogResult.None;
            var okna = Pomocnik.Obsluz(() => vysledek = new CisloForLoader().ShowDialog(), okno =>
            {
                if (!(okno is CisloForLoader))
                {
                    return false;
                }
                TextBox cislo = Pomocnik.Prvek<TextBox>(okno, "tbCislo");
                foreach (string text in new[] { "", "12a", "42" })
                {
                    cislo.Text = text;
                    Pomocnik.Prvek<Button>(okno, "btnOk").PerformClick();
                }
                return true;
            });
            Assert.Equal(DialogResult.OK, vysledek);
            Assert.Equal(new[] { "Nové zvíře", "Chybné zadání", "Chybné zadání" }, okna);
            Assert.Equal("0000042", PictureLoader.SeznamPanelu.Single().CisloZvirete);

            okna = Pomocnik.Obsluz(() => vysledek = new CisloForLoader().ShowDialog(), okno =>
            {
                Pomocnik.Prvek<Button>(okno, "btnStorno").PerformClick();
                return true;
            });
            Assert.Equal(DialogResult.Cancel, vysledek);
            Assert.Single(PictureLoader.SeznamPanelu);
        }

        [Fact]
        public void NacteniRozdeliCtyriSnimkyNaDveZvirata()
        {
            MainForm hlavni = Pomocnik.NoveHlavniOkno();
            PictureLoader.SeznamPanelu.Clear();
            string export = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid());
            foreach (string snimek in new[] { "1.BMP", "2.BMP", "3.BMP", "4.BMP" })
            {
                Pomocnik.Snimek(Path.Combine(export, Pomocnik.Zvire, "SMP0001", snimek), null);
            }

            var okna = Pomocnik.Obsluz(() => hlavni.NactiMereni(export), okno =>
            {
                if (okno is PictureLoader)
                {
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
                return false;
            });

            Assert.Equal(new[] { "Výběr obrázků", "Nové zvíře", "Načtení měření" }, okna);
            Assert.Equal(new[] { "0000555" }, Variables.SeznamNadpocetnych);
            string[] prvni = Directory.GetFiles(Pomocnik.Cesta("data", Pomocnik.Zvire, "SMP0001"));
            string[] druhe = Directory.GetFiles(Pomocnik.Cesta("data", "duplicates", "000055512345678-01-1", "SMP0001"));
            Assert.Equal(2, prvni.Length);
            Assert.Equal(2, druhe.Length);
            Assert.Equal(4, prvni.Concat(druhe).Select(Path.GetFileName).Distinct().Count());
        }

        private static void Vyber(Form loader, params int[] obrazky)
        {
            foreach (int obrazek in obrazky)
            {
                Pomocnik.Zavolej(loader, "pb_Click", Pomocnik.Prvek<PictureBox>(loader, "PictureBox" + obrazek), EventArgs.Empty);
            }
        }
    }
}
