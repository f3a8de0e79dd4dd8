/*
 * Checks the results dialog Vysledky against a row placed in the shared Variables.dtVysledky
 * table. It covers three cases: exporting to xlsx, sending an out-of-range animal back to manual
 * measuring, and recomputing lm after an edit. Each test starts from NoveHlavniOkno and then adds
 * one row, whose sixth value is the lm checked later.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace PelvoDor.Tests
{
    public class VysledkyTests
    {
        [Fact]
        public void UlozXlsxDoHlaseni()
        {
            Pomocnik.NoveHlavniOkno();
            Variables.datum = "261213";
            Variables.Podnik = "Podnik A";
            // lm is given as 58.5 so the export can be checked for the stored value.
            Variables.dtVysledky.Rows.Add(1234u, 95.0, 12.0, 15.0, 50.0, 58.5, (byte)2, "data\\" + Pomocnik.Zvire, true);

            using (Vysledky vysledky = new Vysledky(Variables.datum))
            {
                var okna = Pomocnik.Obsluz(() => vysledky.ShowDialog(), okno =>
                {
                    if (okno is Vysledky)
                    {
                        Pomocnik.Prvek<Button>(okno, "btnSaveXls").PerformClick();
                    }
                    return false;
                });
                // Ukládání is shown after the save. Obsluz closes it, and then closes the results
                // dialog.
                Assert.Equal(new[] { "Výsledky", "Ukládání" }, okna);
            }

            // The file sits under hlaseni, and its name combines 13-12, taken from datum 261213,
            // with the Podnik name.
            using (XLWorkbook sesit = new XLWorkbook(Pomocnik.Cesta("hlaseni", "13-12-Podnik A.xlsx")))
            {
                IXLWorksheet list = sesit.Worksheet(1);
                // The row holds nine values but only seven columns are written, with lm as the
                // sixth.
                Assert.Equal(7, list.LastColumnUsed().ColumnNumber());
                Assert.Equal("lm", list.Cell(1, 6).GetString());
                Assert.Equal(1234, list.Cell(2, 1).GetValue<int>());
                Assert.Equal(58.5, list.Cell(2, 6).GetValue<double>());
            }
        }

        [Fact]
        public void UlozeniVratiZvireMimoRozsahKeZmereni()
        {
            Pomocnik.NoveHlavniOkno();
            Pomocnik.Zvire2Snimky(Pomocnik.Cesta("data", Pomocnik.Zvire));
            Variables.datum = "261213";
            // Weight 150 with lm 0 is the row the first save sends back for measuring.
            Variables.dtVysledky.Rows.Add(1234u, 150.0, 12.0, 15.0, 50.0, 0.0, (byte)2, "data\\" + Pomocnik.Zvire, true);

            using (Vysledky vysledky = new Vysledky(Variables.datum))
            {
                var okna = Pomocnik.Obsluz(() => vysledky.ShowDialog(), okno =>
                {
                    if (okno is Prohlizec)
                    {
                        Pomocnik.Prvek<TextBox>(okno, "tbVaha").Text = "95";
                        Pomocnik.Prvek<Button>(okno, "btnKonec").PerformClick();
                        // Weight 95 replaces the rejected 150 before Konec closes the viewer.
                        return true;
                    }
                    if (okno is Vysledky)
                    {
                        // první Ulož vrátí zvíře ke změření, druhé uloží opravené
                        Pomocnik.Prvek<Button>(okno, "btnUloz").PerformClick();
                        Pomocnik.Prvek<Button>(okno, "btnUloz").PerformClick();
                        // Returning true stops Obsluz from closing the dialog, so the second save
                        // has to end it for ShowDialog to return.
                        return true;
                    }
                    return false;
                });
                Assert.Equal(new[] { "Výsledky", "Chybná data", "Manuální analýza" }, okna);
            }

            DataRow zvire = Variables.dtVysledky.Rows.Cast<DataRow>().Single();
            Assert.Equal(95.0, zvire["vaha"]);
            // lm is recomputed from the stored spek1, spek2 and sval instead of staying at 0.
            Assert.Equal(MainForm.VypocetLM(12, 15, 50), zvire["lm"]);
        }

        [Fact]
        public void OpravaSpekuPrepocitaLM()
        {
            Pomocnik.NoveHlavniOkno();
            Variables.datum = "261213";
            Variables.dtVysledky.Rows.Add(1234u, 95.0, 12.0, 15.0, 50.0, 0.0, (byte)2, "data\\" + Pomocnik.Zvire, true);

            using (Vysledky vysledky = new Vysledky(Variables.datum))
            {
                // dt_copy is a private field, so it is read by reflection and its row is edited
                // directly.
                DataTable kopie = (DataTable)typeof(Vysledky).GetField("dt_copy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(vysledky);
                kopie.Rows[0]["spek1"] = 20.0;
                // Calling the row-validated handler for row 0 is what recomputes lm from the
                // edited row; the dialog is never shown.
                Pomocnik.Zavolej(vysledky, "DgVysledkyRowValidated", null, new DataGridViewCellEventArgs(2, 0));

                Assert.Equal(MainForm.VypocetLM(20, 15, 50), kopie.Rows[0]["lm"]);
            }
        }
    }
}
