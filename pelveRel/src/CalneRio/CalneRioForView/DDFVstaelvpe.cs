/*
 * Reads aelvpe rows joined to their ael article for the article mandant ExeStart.DDman.nAel.
 * Saving a row is handed to the "aelvpe" writer from DDFactoryWrite.
 */
using System.Linq;
using pelveRel.DorteRex;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVstaelvpe : DDRFV000
    {
        public DDFVstaelvpe() => aSqlTabellen = new string[] { "AELVPE", "AEL" };

        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            string sqlSelect = "";

            DDretDataTable dataset = null;
            // The first parameter is the id and the last is the type, so a single parameter serves
            // as both. A non-numeric id becomes 0. This branch does not call SetExtendedProp.
            if(key == "xArtypAranummer")
            {
                var idNr = parameter.FirstOrDefault();
                var type = parameter.LastOrDefault();
                int.TryParse(idNr, out int artikelIdNr);

                sqlSelect =
$@"
select {DDTabIsnull.Ael_ArtypAranummer}, {DDTabIsnull.Ael_Arben_WsDatenInSprache}, {DDTabIsnull.Ael_Artyp}
FROM aelvpe WITH(NOLOCK) 
INNER JOIN ael WITH(NOLOCK) ON aridnr = avpidnr and armankey = {ExeStart.DDman.nAel}
where avpidnr = {artikelIdNr} AND avpkz = {SqlFuncString.CharExp(type, false)}";

                dataset = DDRFreeSelect.bSuchToDataTable(sqlSelect, "");
            }
            else
            {
                sqlSelect =
$@"
select aelvpe.*, 
{DDTabIsnull.Ael_ArtypAranummer}, {DDTabIsnull.Ael_Arben_WsDatenInSprache}, {DDTabIsnull.Ael_Artyp}
FROM aelvpe WITH(NOLOCK) 
INNER JOIN ael WITH(NOLOCK) ON aridnr = avpidnr and armankey = {ExeStart.DDman.nAel}";

                int idNr;
                // A positive integer as the first search term filters on that article id. If all
                // search terms are blank, "where 1=0" returns the columns with no rows. Any other
                // input adds no filter and reads every joined row.
                if (int.TryParse(ecSuchbegriffe.First(), out idNr) && idNr > 0)
                {
                    sqlSelect += $" where avpidnr = {idNr}";
                }
                else if (ecSuchbegriffe.All(x => string.IsNullOrWhiteSpace(x)))
                {
                    sqlSelect += " where 1=0";
                }

                dataset = DDRFreeSelect.bSuchToDataTable(sqlSelect, "");
                this.SetExtendedProp(dataset);
            }

            return dataset;
        }

        /// <summary>
        /// fRowPruefen of the writer created for "aelvpe" decides the save result for the row.
        /// </summary>
        public override DDretBool fSpeichern(string key, System.Data.DataRow oRow)
	        => pelveRel.DDFactory.DDFactoryWrite.CreateWrite("aelvpe", "", "").fRowPruefen(oRow);
    }
}
