/*
 * Forwards the weekly cash-closing check to a new KassenPruefung on every call.
 */
using pelveRel.DDFactory;
using pelveRel.DorteRex;
using garraTro;
using ExeStart;

namespace pelveRel
{
  partial class Bf
  {


    internal static DDretBool WoechentlicherKassenAbschlussPruefen() =>
      new KassenPruefung().WoechentlicherKassenAbschlussPruefen();
  }
}
