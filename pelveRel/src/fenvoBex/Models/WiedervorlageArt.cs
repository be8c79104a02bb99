/*
 * Describes one entry of Global.WiederVorlageArten, a lazily loaded dictionary keyed by integer,
 * as settable properties plus the LocateFor callback; only ToString holds logic, joining Kennung
 * and Bennenung.
 */
using System;

namespace fenvoBex.Models
{
    /// <summary>
    /// 
    /// Für "stammakte.vcx",  "projektakte.vcx", "wareakte.vcx" et...
    /// 
    /// </summary>
    public class WiedervorlageArt
    {
        public string Kennung
        {
            get; set;
        }

        public string Bennenung
        {
            get; set;
        }


        public string Formular
        {
            get; set;
        }


        public bool StammForm
        {
            get; set;
        }

        public string StammTyp
        {
            get; set;
        }


        public bool Berechtigung
        {
            get; set;
        }

        public string Alias
        {
            get;set;
        }

        public string FeldName
        {
            get;set;
        }


        public string Projekt
        {
            get; set;
        }


        /// <summary>
        /// Callback from string to string, null unless set; calling it while null throws
        /// NullReferenceException.
        /// </summary>
        public Func<string, string> LocateFor
        {
            get; set;
        }

        /// <summary>
        /// Typ der Nummer, wird für Filter Box verwendet PGetTypeOfNr()  in Stammform
        /// </summary>
        public Type NummerTyp
        {

            get; set;
        }



        /// <summary>
        /// Example: Kennung "A" and Bennenung "B" give "A - B"; a null Kennung concatenates as
        /// empty, giving " - B".
        /// </summary>
        public override string ToString() => Kennung + " - " + Bennenung;




    }
}
