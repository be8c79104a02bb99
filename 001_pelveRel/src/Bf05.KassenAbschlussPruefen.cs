using pelveRel.DDFactory;
using pelveRel.DorteRex;
using pelveRel.DorteRex.DDRCust;
using garraTro;
using static pelveRel.ExeStart;

namespace pelveRel
{
  partial class Bf
  {


    /// <summary>
    /// Delegates to a new KassenPruefung on each call.
    /// </summary>
    internal static retBool WoechentlicherKassenAbschlussPruefen() =>
      new KassenPruefung().WoechentlicherKassenAbschlussPruefen();
  }
}
