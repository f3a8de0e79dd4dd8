/*
 * Checks the measuring viewer Prohlizec in three areas: how it finds an animal's folder, how it
 * reports the scale read from each picture, and how its navigation buttons follow the animal being
 * shown. Pictures are drawn by Pomocnik.Snimek with a scale-mark sample at a fixed spot, so each
 * test controls the scale by choosing the sample file. Clicks on the pictures go straight to the
 * private mouse handlers, and only the Y coordinate varies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PelvoDor.Tests
{
    public class ProhlizecTests
    {
        [Fact]
        public void NajdiAdresarDoplniCisloNulamiAPoznaNeshodu()
        {
            Pomocnik.NoveHlavniOkno();
            Directory.CreateDirectory(Pomocnik.Cesta("data", Pomocnik.Zvire));
            Directory.CreateDirectory(Pomocnik.Cesta("data", "123456712345678-01-1"));

            // 1234 matches the folder 000123412345678-01-1 once it is left-padded to seven digits.
            // The result is the prefix plus the folder name.
            Assert.Equal("data\\" + Pomocnik.Zvire, Prohlizec.NajdiAdresar("1234", 0, "data\\"));
            Assert.Equal("data\\123456712345678-01-1", Prohlizec.NajdiAdresar("1234567", 0, "data\\"));
            // With no matching folder, the prefix comes back unchanged.
            Assert.Equal("data\\", Prohlizec.NajdiAdresar("999", 0, "data\\"));
        }

        [Fact]
        public void NajdiAdresarBezCislaHledaPodlePoradi()
        {
            Pomocnik.NoveHlavniOkno();
            Directory.CreateDirectory(Pomocnik.Cesta("data", Pomocnik.Zvire));
            Directory.CreateDirectory(Pomocnik.Cesta("data", "123456712345678-01-1"));

            // With number 0, the second argument selects a folder by its position instead.
            string[] adresare = { Prohlizec.NajdiAdresar("0", 0, "data\\"), Prohlizec.NajdiAdresar("0", 1, "data\\") };

            // Sorting before comparing keeps the test independent of the order in which the file
            // system lists folders.
            Assert.Equal(new[] { "data\\" + Pomocnik.Zvire, "data\\123456712345678-01-1" }, adresare.OrderBy(a => a, System.StringComparer.Ordinal));
        }

        [Theory]
        [InlineData("sample83.bmp", "")]
        [InlineData("sample102.bmp", "Chybné měřítko jednoho z obrázků!43|43")]
        [InlineData("sample129.bmp", "Chybné měřítko jednoho z obrázků!33|33")]
        [InlineData(null, "Chybné měřítko jednoho z obrázků!0|0")]
        public void PoznaMeritkoSnimku(string vzorek, string chyba)
        {
            Pomocnik.NoveHlavniOkno();
            // Both pictures get the same sample, so the message repeats one scale twice. With no
            // sample drawn, it reads 0 for both.
            Pomocnik.Zvire2Snimky(Pomocnik.Cesta("data", "ToCheck", Pomocnik.Zvire), vzorek);

            using (Prohlizec prohlizec = new Prohlizec("", 1234, 95, 0, 0, 0, 1))
            {
                Assert.Equal(chyba, Pomocnik.Prvek<Label>(prohlizec, "lblChyba").Text);
            }
        }

        [Fact]
        public void UlozeneZvireSRuznymiMeritkyPodrziSpek2ASval()
        {
            Pomocnik.NoveHlavniOkno();
            string adresar = Pomocnik.Cesta("data", Pomocnik.Zvire);
            Pomocnik.Zvire2Snimky(adresar);
            // zadní snímek (první nalezený) má měřítko 43, přední 52
            Pomocnik.Snimek(Directory.GetFiles(adresar, "*.BMP", SearchOption.AllDirectories)[0], "sample102.bmp");

            using (Prohlizec prohlizec = new Prohlizec("", 1234, 95, 20, 10, 50, 1))
            {
                Assert.Equal("Chybné měřítko jednoho z obrázků!52|43", Pomocnik.Prvek<Label>(prohlizec, "lblChyba").Text);
                // Only spek1 is measured again from this click.
                Pomocnik.Zavolej(prohlizec, "PicBox1MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 100, 0));

                // 100 / 4,3 px na mm
                Assert.Equal("23", Pomocnik.Prvek<TextBox>(prohlizec, "tbSpek1").Text);
                // 10 and 50 are the values passed to the constructor, and they are kept even
                // though the two pictures' scales differ.
                Assert.Equal("10", Pomocnik.Prvek<TextBox>(prohlizec, "tbSpek2").Text);
                Assert.Equal("50", Pomocnik.Prvek<TextBox>(prohlizec, "tbSval").Text);
            }
        }

        [Fact]
        public void TlacitkaOdpovidajiZviretiNaKtereObsluhaPrejde()
        {
            MainForm okno = Pomocnik.NoveHlavniOkno();
            foreach (string zvire in new[] { Pomocnik.Zvire, "000567812345678-01-1", "000999912345678-01-1" })
            {
                Pomocnik.Zvire2Snimky(Pomocnik.Cesta("data", zvire));
            }
            // první zvíře v pořadí nouzového režimu má chybné měřítko
            Pomocnik.Zvire2Snimky(Directory.GetDirectories(Pomocnik.Cesta("data"))[0], "sample102.bmp");
            List<string> stavy = new List<string>();

            Pomocnik.Obsluz(() => okno.Zpracuj(), o =>
            {
                if (o is Prohlizec)
                {
                    Action zapis = () => stavy.Add(Pomocnik.Prvek<Label>(o, "lblProgres").Text + " " + Pomocnik.Prvek<Button>(o, "btnPredchozi").Enabled
                        + " " + Pomocnik.Prvek<Button>(o, "btnDalsi").Enabled + " " + Pomocnik.Prvek<Button>(o, "btnKonec").Enabled + " " + Pomocnik.Prvek<Label>(o, "lblChyba").Text);
                    // Each animal is measured before moving on, and the state is read after each
                    // move.
                    Zmer(o);
                    Pomocnik.Prvek<Button>(o, "btnDalsi").PerformClick();
                    zapis();
                    Zmer(o);
                    // Going back to the first animal shows its scale error and disables Previous.
                    Pomocnik.Prvek<Button>(o, "btnPredchozi").PerformClick();
                    zapis();
                    Pomocnik.Prvek<Button>(o, "btnDalsi").PerformClick();
                    // Two steps forward reach the last animal, where Next turns off and Konec
                    // turns on.
                    Pomocnik.Prvek<Button>(o, "btnDalsi").PerformClick();
                    zapis();
                    // s nulovou váhou by okno nešlo zavřít
                    Pomocnik.Prvek<TextBox>(o, "tbVaha").Text = "95";
                }
                // Returning false makes Obsluz close the viewer, which lets Zpracuj return.
                return false;
            });

            // The error label stays empty for both animals whose scales match.
            Assert.Equal(new[] {
                "2/3 True True False ",
                "1/3 False True False Chybné měřítko jednoho z obrázků!43|43",
                "3/3 True False True " }, stavy);
        }

        /// <summary>
        /// Obsluha zadá váhu a naklikne spek1 (řádek 60), spek2 (50) a sval (300).
        /// </summary>
        private static void Zmer(Form prohlizec)
        {
            Pomocnik.Prvek<TextBox>(prohlizec, "tbVaha").Text = "95";
            Pomocnik.Zavolej(prohlizec, "PicBox1MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 60, 0));
            Pomocnik.Zavolej(prohlizec, "PicBox2MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 50, 0));
            Pomocnik.Zavolej(prohlizec, "PicBox2MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 300, 0));
        }
    }
}
