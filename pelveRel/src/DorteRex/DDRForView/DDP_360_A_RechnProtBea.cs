using System;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// The lookup fields of the sales-by-editor form (umsbea): their names are the keys its read
    /// takes them by.
    /// </summary>
    internal sealed class DDP_360_A_RechnProtBea
    {
        public string nBea { get; set; }
        public DateTime? dDatumv { get; set; }
        public DateTime? dDatumb { get; set; }
        public string xSort { get; set; }
        public bool nurSummenZeilen { get; set; }
    }
}
