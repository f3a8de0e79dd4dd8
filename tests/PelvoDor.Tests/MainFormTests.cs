/*
 * xUnit tests for MainForm's calculation, range check, merge, CSV reading, help texts, settings
 * reload, import and both processing modes. They work on the static Variables state, so each test
 * builds what it needs, often through Pomocnik.NoveHlavniOkno. Pomocnik.Obsluz runs code that
 * opens windows and returns the captions to compare with expected titles; a second argument acts
 * on each window.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PelvoDor.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void VypocetLMPodleKoeficientu()
        {
            Variables.konstanta = 63.87f;
            Variables.spek1 = 0.447f;
            Variables.spek2 = 0.510f;
            Variables.sval = 0.128f;
            // Float coefficients differ slightly from the double literals, so the check is to four
            // decimal places; the expected value is 57.256.
            Assert.Equal(63.87 - 0.447 * 12 - 0.510 * 15 + 0.128 * 50, MainForm.VypocetLM(12, 15, 50), 4);
        }

        [Fact]
        public void KontrolaDatPropustiMeze()
        {
            bool dolni = true, horni = true;
            var okna = Pomocnik.Obsluz(() =>
            {
                // Every value sits exactly at a limit, 60 and 130 for weight, 3 and 30 for fat, 20
                // and 90 for muscle, so both calls prove the limits are inclusive with the ranges
                // configured in Variables.
                dolni = MainForm.KontrolaDat(1, 60, 3, 3, 20, 0, false);
                horni = MainForm.KontrolaDat(1, 130, 30, 30, 90, 0, false);
            });
            Assert.True(dolni);
            Assert.True(horni);
            // No window at all shows that no warning was raised.
            Assert.Empty(okna);
        }

        /// <summary>
        /// Each row breaks exactly one rule by one unit, or has id 0, so each case must produce
        /// exactly one warning.
        /// </summary>
        [Theory]
        [InlineData(0u, 95, 10, 10, 50)]
        [InlineData(1u, 59, 10, 10, 50)]
        [InlineData(1u, 131, 10, 10, 50)]
        [InlineData(1u, 95, 2, 10, 50)]
        [InlineData(1u, 95, 31, 10, 50)]
        [InlineData(1u, 95, 10, 2, 50)]
        [InlineData(1u, 95, 10, 31, 50)]
        [InlineData(1u, 95, 10, 10, 19)]
        [InlineData(1u, 95, 10, 10, 91)]
        public void KontrolaDatOdmitneHodnotuMimoRozsah(uint id, double vaha, double spek1, double spek2, double sval)
        {
            // The result starts as true, so false can only come from KontrolaDat.
            bool vysledek = true;
            var okna = Pomocnik.Obsluz(() => vysledek = MainForm.KontrolaDat(id, vaha, spek1, spek2, sval, 0, false));
            Assert.False(vysledek);
            // With oprava false the only window is the warning; Prohlizec is not opened.
            Assert.Equal(new[] { "Chybná data" }, okna);
        }

        [Fact]
        public void SlouceniPrepiseZnameZvireAPridaNove()
        {
            // A fresh main window gives a results table that already has the zpracuj column.
            Pomocnik.NoveHlavniOkno();
            DataTable cil = Variables.dtVysledky;
            cil.Rows.Add(1u, 90.0, 10.0, 11.0, 50.0, 55.0, (byte)1, "data\\a", true);
            // Clone copies only the schema; zpracuj is removed so the corrections table has the
            // eight CSV columns.
            Variables.dtChybneVysledky = cil.Clone();
            Variables.dtChybneVysledky.Columns.Remove("zpracuj");
            Variables.dtChybneVysledky.Rows.Add(1u, 95.0, 12.0, 13.0, 52.0, 56.0, (byte)2, "data\\b");
            Variables.dtChybneVysledky.Rows.Add(2u, 100.0, 14.0, 15.0, 54.0, 57.0, (byte)3, "data\\c");

            MainForm.SlouceniVysledku(cil);

            Assert.Equal(2, cil.Rows.Count);
            // Id 1 is overwritten in place and keeps zpracuj true; id 2 is appended with zpracuj
            // set to true.
            Assert.Equal(new object[] { 1u, 95.0, 12.0, 13.0, 52.0, 56.0, (byte)2, "data\\b", true }, cil.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2u, 100.0, 14.0, 15.0, 54.0, 57.0, (byte)3, "data\\c", true }, cil.Rows[1].ItemArray);
        }

        [Fact]
        public void CteVysledkyCsv()
        {
            // The third line covers the edge cases: the padded id "0005678" becomes 5678, and
            // empty lm and adresar stay DBNull.
            string soubor = Path.GetTempFileName();
            File.WriteAllLines(soubor, new[] {
                "id;vaha;spek1;spek2;sval;lm;trznice;adresar",
                "1234;95.5;12;15;50;58.2;3;data\\ToCheck\\" + Pomocnik.Zvire,
                "0005678;101;0;0;0;;0;" });

            DataTable tabulka = MainForm.ReadVysledkyCsv(soubor);

            Assert.Equal(new[] { "id", "vaha", "spek1", "spek2", "sval", "lm", "trznice", "adresar" }, tabulka.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { 1234u, 95.5, 12.0, 15.0, 50.0, 58.2, (byte)3, "data\\ToCheck\\" + Pomocnik.Zvire }, tabulka.Rows[0].ItemArray);
            Assert.Equal(new object[] { 5678u, 101.0, 0.0, 0.0, 0.0, DBNull.Value, (byte)0, DBNull.Value }, tabulka.Rows[1].ItemArray);
        }

        [Fact]
        public void NapovedaKeKazdemuObrazku()
        {
            // Six known names and one unknown; expecting six help boxes shows the unknown name
            // opens none.
            string[] obrazky = { "pbNouzovyRezim", "pbSeznamSkupin", "pbSeznamPodniku", "pbLoader", "pbProhlizec", "pbVysledky", "jiny" };
            var okna = Pomocnik.Obsluz(() =>
            {
                foreach (string jmeno in obrazky)
                {
                    MainForm.pbHelpClick(new PictureBox { Name = jmeno }, EventArgs.Empty);
                }
            });
            Assert.Equal(Enumerable.Repeat("Nápověda", 6), okna);
        }

        [Fact]
        public void NastaveniSeNactePoRestartu()
        {
            // The fresh window finds no config.xml, so SeznamExistuje starts false.
            Pomocnik.NoveHlavniOkno();
            Assert.False(Nastaveni.SeznamExistuje);
            // The ampersand and quotes check that the name survives the save to XML and the load
            // back.
            Variables.dtPodniky.Rows.Add("12345678", "Novák & syn \"A\"");
            Variables.dtSkupiny.Rows.Add(5u, "Skupina B");
            using (Nastaveni nastaveni = new Nastaveni(Variables.dtPodniky, Variables.dtSkupiny))
            {
                Pomocnik.Obsluz(() => nastaveni.ShowDialog(), okno =>
                {
                    Pomocnik.Prvek<Button>(okno, "btnSaveSetting").PerformClick();
                    return true;
                });
            }

            // These values are cleared so that the assertions can pass only if the new MainForm
            // reads them from the saved file.
            Variables.konstanta = 0;
            Variables.dtPodniky = new DataTable();
            Variables.Podnik = "";
            new MainForm();

            Assert.True(Nastaveni.SeznamExistuje);
            Assert.Equal(63.87f, Variables.konstanta);
            Assert.Equal(0.128f, Variables.sval);
            Assert.Equal(new object[] { 5u, "Skupina B" }, Variables.dtSkupiny.Rows[0].ItemArray);
            Assert.Equal(new object[] { "12345678", "Novák & syn \"A\"" }, Variables.dtPodniky.Rows.Cast<DataRow>().Single().ItemArray);
            // podnik vybraný v hlavním okně pojmenuje hlášení
            Assert.Equal("Novák & syn \"A\"", Variables.Podnik);
        }

        [Fact]
        public void NacteniZkopirujeZvireADataVyprazdni()
        {
            MainForm okno = Pomocnik.NoveHlavniOkno();
            Directory.CreateDirectory(Pomocnik.Cesta("data", "stare"));
            File.WriteAllText(Pomocnik.Cesta("data", "stary.txt"), "");
            string export = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid());
            // Exactly two BMP files, so the animal goes the direct-copy path without
            // PictureLoader.
            Pomocnik.Snimek(Path.Combine(export, Pomocnik.Zvire, "SMP0001", "SMP_1.BMP"), null);
            Pomocnik.Snimek(Path.Combine(export, Pomocnik.Zvire, "SMP0001", "SMP_2.BMP"), null);
            // This row must disappear, because an import clears the old results.
            Variables.dtVysledky.Rows.Add(1u, 90.0, 10.0, 11.0, 50.0, 55.0, (byte)1, "data\\a", true);

            var okna = Pomocnik.Obsluz(() => okno.NactiMereni(export));

            Assert.Empty(okna);
            Assert.Equal(0, Variables.dtVysledky.Rows.Count);
            // The old folder and file are gone; only the imported animal folder remains in data\.
            Assert.Equal(new[] { Pomocnik.Zvire }, Directory.GetDirectories(Pomocnik.Cesta("data")).Select(Path.GetFileName));
            Assert.Empty(Directory.GetFiles(Pomocnik.Cesta("data")));
            Assert.True(File.Exists(Pomocnik.Cesta("data", Pomocnik.Zvire, "OB0001", "OB_1.BMP")));
            Assert.True(File.Exists(Pomocnik.Cesta("data", Pomocnik.Zvire, "OB0001", "OB_2.BMP")));
        }

        [Fact]
        public void NouzovyRezimMeriVsechnaZvirataZData()
        {
            MainForm okno = Pomocnik.NoveHlavniOkno();
            // No ToCheck folder is created, so Zpracuj switches to emergency mode.
            Pomocnik.Zvire2Snimky(Pomocnik.Cesta("data", Pomocnik.Zvire));
            // The duplicates folder must be skipped, so only one animal is measured.
            Directory.CreateDirectory(Pomocnik.Cesta("data", "duplicates", "000555512345678-01-1"));
            DataTable merena = null;
            bool nouzovyBehem = false;

            var okna = Pomocnik.Obsluz(() => okno.Zpracuj(), o =>
            {
                if (o is Prohlizec)
                {
                    merena = Variables.dtChybneVysledky.Copy();
                    nouzovyBehem = Variables.NouzovyRezim;
                    // váhu zadává obsluha, s nulovou by okno nešlo zavřít
                    Pomocnik.Prvek<TextBox>(o, "tbVaha").Text = "95";
                }
                // Returning false leaves the window open without finishing, so the flag stays
                // false.
                return false;
            });

            Assert.True(nouzovyBehem);
            // Emergency mode was on during the run and off afterwards, so the saved setting was
            // restored.
            Assert.False(Variables.NouzovyRezim);
            Assert.Equal(new object[] { 1234u, 0.0, 0.0, 0.0, 0.0, DBNull.Value, (byte)0, "data\\" + Pomocnik.Zvire }, merena.Rows.Cast<DataRow>().Single().ItemArray);
            // zavřeno před koncem: varování a nic se nepřidá
            Assert.Equal(new[] { "Manuální analýza", "Nebyla dokončena analýza" }, okna);
            Assert.Equal(0, Variables.dtVysledky.Rows.Count);
        }

        [Fact]
        public void NormalniRezimPrevezmeVysledkyAChybnaZvirata()
        {
            MainForm okno = Pomocnik.NoveHlavniOkno();
            // With ToCheck present the run stays in normal mode.
            Pomocnik.Zvire2Snimky(Pomocnik.Cesta("data", "ToCheck", Pomocnik.Zvire));
            File.WriteAllLines(Pomocnik.Cesta("data", "results.csv"), new[] {
                "id;vaha;spek1;spek2;sval;lm;trznice;adresar",
                "99;100;10;11;60;60.5;1;data\\009912345678-01-1" });
            File.WriteAllLines(Pomocnik.Cesta("data", "ToCheck", "results_faulted.csv"), new[] {
                "id;vaha;spek1;spek2;sval;lm;trznice;adresar",
                "1234;95;12;15;50;;2;data\\ToCheck\\" + Pomocnik.Zvire });

            var okna = Pomocnik.Obsluz(() => okno.Zpracuj(), o =>
            {
                // Clicking btnKonec finishes the review, so the flag is set and the faulted animal
                // is merged.
                Pomocnik.Prvek<Button>(o, "btnKonec").PerformClick();
                return true;
            });

            Assert.Equal(new[] { "Manuální analýza" }, okna);
            Assert.Equal(new object[] { 99u, 100.0, 10.0, 11.0, 60.0, 60.5, (byte)1, "data\\009912345678-01-1", true }, Variables.dtVysledky.Rows[0].ItemArray);
            // The empty lm from the faulted file comes back computed from 12, 15, 50 by VypocetLM,
            // and the new row gets zpracuj true.
            Assert.Equal(new object[] { 1234u, 95.0, 12.0, 15.0, 50.0, MainForm.VypocetLM(12, 15, 50), (byte)2, "data\\ToCheck\\" + Pomocnik.Zvire, true }, Variables.dtVysledky.Rows[1].ItemArray);
        }
    }
}
