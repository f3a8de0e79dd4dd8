/*
 * Holds up to two picture names for one animal number in a front and a back slot, with an empty
 * string marking a free slot. Pictures fill the front slot first, then the back, and removal
 * clears the first slot that matches.
 */
using System;

namespace PelvoDor
{
    public class DataPanelu
    {
        private int pocet_obrazku;
        public string CisloZvirete { get; set; }
        public string PredniObrazek { get; set; }
        public string ZadniObrazek { get; set; }

        public DataPanelu(string cislo)
        {
            CisloZvirete = cislo;
            PredniObrazek = "";
            ZadniObrazek = "";
        }

        /// <summary>
        /// When both slots are taken, the picture is silently dropped, and adding the same name
        /// twice fills both slots with it.
        /// </summary>
        public void AddPicture(string obrazek)
        {
            if(PredniObrazek == "")
            {
                PredniObrazek = obrazek;    
            }
            else if(ZadniObrazek == "")
            {
                ZadniObrazek = obrazek;
            }
        }

        public int PocetObrazku 
        {
            get 
            {
                // The count is rebuilt from the slots on every read, so the field only caches the
                // last result.
                pocet_obrazku = 0;
                if(PredniObrazek != "")
                    pocet_obrazku++;
                if(ZadniObrazek != "")
                    pocet_obrazku++;

                return pocet_obrazku; 
            }
        }

        /// <summary>
        /// If both slots hold the name, one call clears only the front.
        /// </summary>
        public void RemovePicture(string obrazek)
        {
            if (PredniObrazek == obrazek)
            {
                PredniObrazek = "";
            }
            else if(ZadniObrazek == obrazek)
            {
                ZadniObrazek = "";
            }
        }

        /// <summary>
        /// For example, front "a.jpg" with an empty back gives "a.jpg|".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}|{1}", PredniObrazek, ZadniObrazek);
        }
    }
}
