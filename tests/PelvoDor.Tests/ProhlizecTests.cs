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

            Assert.Equal("data\\" + Pomocnik.Zvire, Prohlizec.NajdiAdresar("1234", 0, "data\\"));
            Assert.Equal("data\\123456712345678-01-1", Prohlizec.NajdiAdresar("1234567", 0, "data\\"));
            Assert.Equal("data\\", Prohlizec.NajdiAdresar("999", 0, "data\\"));
        }

        [Fact]
        public void NajdiAdresarBezCislaHledaPodlePoradi()
        {
            Pomocnik.NoveHlavniOkno();
            Directory.CreateDirectory(Pomocnik.Cesta("data", Pomocnik.Zvire));
            Directory.CreateDirectory(Pomocnik.Cesta("data", "123456712345678-01-1"));

            string[] adresare = { Prohlizec.NajdiAdresar("0", 0, "data\\"), Prohlizec.NajdiAdresar("0", 1, "data\\") };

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
            Pomocnik.Zvire2Snimky(Pomocnik.Cesta("data", "ToCheck", Pomocnik.Zvire), vzorek);

            using (Prohlizec prohlizec = new Prohlizec("", 1234, 95, 0, 0, 0, 1))
            {
                Assert.Equal(chyba, Pomocnik.Prvek<Label>(prohlizec, "lblChyba").Text);
            }
        }
    }
}
