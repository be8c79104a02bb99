using pelveRel.DDFactory;

namespace pelveRel
{
    /// <summary>
    /// Runs once at startup and fills the global settings in ExeStart.ExeInit.
    /// </summary>
    class GlobalInit : IDDExeInit
    {
        /// <summary>
        /// Initializes the globals.
        /// </summary>
        public void InitializeGlobals()
        {
            //globale Vaiablen aufbauen
            ExeStart.ExeInit.ReadPreis();
            // Prices, VAT and defaults are read before the client, so ReadMand can use them.
            ExeStart.ExeInit.ReadMwst();
            ExeStart.ExeInit.InitDefault();

            //mandant 0/default laden
            ExeStart.ExeInit.ReadMand(0, false);

            //standardformling laden
            ExeStart.ExeInit.ReadGrf();
            
            //Versioninfo lesen
            ExeStart.ExeInit.ReadVersion();
            
            //am Ende (nach den anderen Funktionen die darauf eventuell zugreifen) die Berechtigungsstruktur einlesen
            ExeStart.ExeInit.InitBerechtigung();
        }
    }
}
