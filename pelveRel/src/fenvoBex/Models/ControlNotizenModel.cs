/*
 * Holds one value of Global.ControlNotizen, a lazily loaded dictionary keyed by integer; all
 * members are plain settable properties.
 */
namespace fenvoBex.Models
{
    public class ControlNotizenModel
    {
        public string Table { get; set; }
        public string Prefix { get; set; }
        public bool BelegNotiz { get; set; }
        public bool KennwUpd { get; set; }
        public string KennwCap { get; set; }

        public string Caption { get; set; }

        /// <summary>
        /// A plain string, not the WiedervorlageArt model type.
        /// </summary>
        public string WiedervorlageArt { get; set; }

        public string KategorieTabelle { get; set; }

        public bool Mandant { get; set; }

        public bool KennwLoesch { get; set; }

        public string KennwCapLoesch { get; set; }


    }
}
