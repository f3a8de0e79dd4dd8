using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelvoDor.Tests
{
    /// <summary>
    /// Společné přípravy: čistý pracovní adresář (HOME nastavuje testy.runsettings), snímky z přístroje
    /// a obsluha modálních oken, aby žádné nezůstalo otevřené.
    /// </summary>
    internal static class Pomocnik
    {
        public const string Zvire = "000123412345678-01-1";

        /// <summary>
        /// Smaže pracovní adresář a vytvoří hlavní okno, které jej založí a nastaví Variables.
        /// </summary>
        public static MainForm NoveHlavniOkno()
        {
            string pracovni = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Quavito");
            if (Directory.Exists(pracovni))
            {
                Directory.Delete(pracovni, true);
            }
            Variables.NouzovyRezim = false;
            return new MainForm();
        }

        public static string Cesta(params string[] casti)
        {
            return Path.Combine(new[] { Variables.AdresaProUkladani }.Concat(casti).ToArray());
        }

        /// <summary>
        /// Snímek 709 x 527 se značkou měřítka ze vzorku na (676, 140), jak ji čte Prohlizec.
        /// </summary>
        public static void Snimek(string soubor, string vzorek)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(soubor));
            using (Bitmap snimek = new Bitmap(709, 527))
            using (Graphics g = Graphics.FromImage(snimek))
            {
                g.Clear(Color.White);
                if (vzorek != null)
                {
                    using (Bitmap znacka = new Bitmap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, vzorek)))
                    {
                        g.DrawImageUnscaled(znacka, 676, 140);
                    }
                }
                snimek.Save(soubor, ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Dva snímky jednoho zvířete v podadresáři OB0001.
        /// </summary>
        public static void Zvire2Snimky(string adresar, string vzorek = "sample83.bmp")
        {
            Snimek(Path.Combine(adresar, "OB0001", "A.BMP"), vzorek);
            Snimek(Path.Combine(adresar, "OB0001", "B.BMP"), vzorek);
        }

        /// <summary>
        /// Spustí akci; každé okno, které se během ní ukáže, dostane jednou obsluha. Okno, které obsluha
        /// nevyřídí (vrátí false), se zavře. Vrací titulky ukázaných oken.
        /// </summary>
        public static List<string> Obsluz(Action akce, Func<Form, bool> obsluha = null)
        {
            List<string> titulky = new List<string>();
            HashSet<Form> videne = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (Timer casovac = new Timer { Interval = 50 })
            {
                casovac.Tick += (s, e) =>
                {
                    foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (okno.Visible && videne.Add(okno))
                        {
                            titulky.Add(okno.Text);
                            // až mimo obsluhu časovače, aby tikal i v dalším modálním okně
                            okno.BeginInvoke(new Action(() =>
                            {
                                if (obsluha == null || !obsluha(okno))
                                {
                                    okno.Close();
                                }
                            }));
                        }
                    }
                };
                casovac.Start();
                akce();
            }
            return titulky;
        }

        public static T Prvek<T>(Control okno, string jmeno) where T : Control
        {
            return (T)okno.Controls.Find(jmeno, true)[0];
        }

        public static object Zavolej(object objekt, string metoda, params object[] parametry)
        {
            return objekt.GetType().GetMethod(metoda, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(objekt, parametry);
        }
    }
}
