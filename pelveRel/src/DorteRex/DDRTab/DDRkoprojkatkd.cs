/*
 * Reads koprojkatkd inner-joined to koprojyy on pykz, adding pybez, pydatumv and pydatumb. Rows
 * without a koprojyy match drop out.
 */
namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkoprojkatkd : DDR000
    {
        public DDRkoprojkatkd(string kategorie) : this()
        {
        }

        public DDRkoprojkatkd(string kategorie, string nurAnzeige) : this(kategorie)
        {
            // Only "1" sets elBerechtigungView and elBerEditVorhanden to false; any other value
            // keeps the defaults.
            if (nurAnzeige == "1")
            {
                elBerechtigungView = false;
                elBerEditVorhanden = false;
            }
        }

        public DDRkoprojkatkd() : base()
        {
            ecDbTabName = "koprojkatkd";
            fInit(new DDWrite.DDWTab.DDWkoprojkatkd());
            ecSelectZusTables = "koprojyy";
            ecSelectZusFields = "pybez, pydatumv, pydatumb";
            ecSelectZusJoin = "INNER JOIN koprojyy WITH(NOLOCK) ON koprojyy.pykz = koprojkatkd.pyktkz";
        }
    }
}
