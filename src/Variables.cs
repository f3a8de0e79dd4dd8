using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace PelvoDor
{
    /// <summary>
    /// Process-wide shared state held in static fields; every form reads and writes the same
    /// values, so each new run must reset what the previous one left behind.
    /// </summary>
    public class Variables
    { 
        public static string cesta_programu = ""; // Adresář programu
        public static int pocet_souboru = 0; // Počet souborů ke zpracování
        public static string datum = ""; // Datum zpracování vyučtení
        public static bool DataSaved = true; // Defaultní příznak 
        public static bool ChybnaZvirata = false; // Zvířata vypadající spatně změřena, ale jejich čísla jsou validní
        public static string AdresaProUkladani = ""; // Adresář pro ukládání aktuálního souboru
        public static string Trznice = ""; // Název tržnice pod daným ID
        public static string Podnik = ""; // Název podniku pod daným ID
        public static List<string> SeznamNadpocetnych = new List<string>(); // Čísla zvířat, které měly být zpracovány za první zvíře
        public static List<string> SeznamCisel = new List<string>(); // Seznam všech platně změřených čísel
        public static bool ProhlizecClosingFlag = false; // Flag pro vygenerování přehledu
        public static bool NouzovyRezim = false; // Pokud neexistuje adresář s výstupními nebo spojovacím xlsx
        public static DataTable dtVysledky = new DataTable(); // Základní datová tabulka
        public static DataTable dtChybneVysledky = new DataTable(); // Datová tabulka pro chybná zvířata
        public static DataTable dtPodniky = new DataTable(); // Datová tabulka pro načtení podniků
        public static DataTable dtSkupiny = new DataTable(); // Datová tabulka pro načtení skupin

        // Defaultní hodnoty pro výpočet
        public static float konstanta = 69.49879f;
        /// <summary>
        /// Coefficients of the lean-meat regression: konstanta is the intercept, spek1 and spek2
        /// weight the two fat readings, sval weights muscle.
        /// </summary>
        public static float spek1 = 0.63784f;
        public static float spek2 = 1.31342f;
        public static float sval = 0.05759822f;

        // Rozsahy vah
        public static int min_spek = 3;
        /// <summary>
        /// Fat thickness limits; values outside min_spek..max_spek fail the check.
        /// </summary>
        public static int max_spek = 30;
        public static int min_sval = 20;
        /// <summary>
        /// Muscle thickness limits, checked against min_sval..max_sval.
        /// </summary>
        public static int max_sval = 90;
        public static int min_vaha = 60;
        /// <summary>
        /// Carcass weight limits, checked against min_vaha..max_vaha.
        /// </summary>
        public static int max_vaha = 130;
    }
}
