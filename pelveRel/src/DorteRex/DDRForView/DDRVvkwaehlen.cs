/*
 * Lists the offers from veprpar that the current workstation may choose. LesenBerechtigung must
 * run first: it reads vevezb and vevevk, decrypts their key columns, builds group names from the
 * workstation and the vevezb rows tied to it, and fills _vkIdListe with the vvpid values of
 * matching vevevk rows. fBuildAndSelect then reads those offers in aaorder and marks as many of
 * the first rows as parameter 1 gives.
 */
using pelveRel.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using zaldeTra;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVvkwaehlen : DDRV000
    {
        /// <summary>
        /// Replaced on each LesenBerechtigung call; holds each vvpid once, in order of first match.
        /// </summary>
        List<int> _vkIdListe = new();//Gefundene Angebotsidentitäten für den User aus veprpar-Gruppen ohne Dubletten
        public DDRVvkwaehlen() => aSqlTabellen = new string[] { "veprpar" }; //SQl-Tabellen

        protected override DDretDataTable fBuildAndSelect()
        {
            // LesenBerechtigung returns the failed read's result when a read fails. Otherwise it
            // returns an empty table, kept when no offer matches, and fills _vkIdListe.
            DDretDataTable? theResults = LesenBerechtigung();
            // With no ids, the result of LesenBerechtigung is returned as it stands and no offer
            // query runs.
            if (_vkIdListe.Count > 0)
            {
                string strSql = $@"
select {DDconst.SelectionSqlColumnExpression}, 
aapidavk as aapid, aapbez, aapbem 
from veprpar with(nolock) 
where aapid in ({string.Join(",", _vkIdListe)}) 
and aamankey = {ExeStart.DDman.nVoreinstellungen} 
order by aaorder
";
                theResults = DDRFreeSelect.bSuchToDataTable(strSql, "");
                //vorbesetzen xselect von 0 auf 1 ab bestimmten Vorgaben deshalb Parameter 1
                if (theResults.elOk == true)
                {
                    int i = 1;
                    // Example: a parameter of 2 with five offers sets xselect to 1 on the first
                    // two; 0 or less selects none.
                    int odd = this.fGetParameterValue<int>(1);
                    foreach (DataRow row in theResults.DataTable.AsEnumerable())
                    {
                        if (i <= odd) row.SetField<int>("xselect", 1);
                        i++;
                    }
                }
            }
            return theResults!;
        }

        DDretDataTable? LesenBerechtigung()
        {
            DDretDataTable theResults = DDRFreeSelect.bSuchToDataTable(@"select vevezb.*, '' as vykenn1_Dec, '' as vykenn3_Dec  from vevezb with(nolock)", "");
            // A failed read is returned at once, before vevevk is read.
            if (theResults.elOk == false) return theResults;
            //mitarbeitergruppen auf workstation und user
            DDretDataTable dupgru = DDRFreeSelect.bSuchToDataTable(@"select vevevk.*, '' as vvkenn1_Dec from vevevk with(nolock)", "");
            if (dupgru.elOk == false) return dupgru;
            //in der Tabelle encrypt-Felder decrypten und benutzen
            //vykenn1 == Workstation
            theResults.DataTable.Update(row =>
            {
                row.SetField<string>("vykenn1_Dec", Cryptography.DsDecryptFromByteArray(row.Field<byte[]>("vykenn1"), ""));
                row.SetField<string>("vykenn3_Dec", Cryptography.DsDecryptFromByteArray(row.Field<byte[]>("vykenn3"), ""));
            });
            //vvkenn1 ist Domäne/Mitarbeiter
            dupgru.DataTable.Update(row =>
            {
                row.SetField<string>("vvkenn1_Dec", Cryptography.DsDecryptFromByteArray(row.Field<byte[]>("vvkenn1"), ""));
            });
            List<string> gruppen = new(); //liste von Mitarbeitergruppen die gefunden werden
            // The workstation name itself counts as a group, next to each non-blank vykenn3 value
            // of rows whose trimmed, decrypted vykenn1 equals it.
            gruppen.Add(ExeStart.DDdspath._dWorkStation);
            List<string>? gruppen2 = theResults.DataTable
                .AsEnumerable()
                .Where(row => row.Field<string>("vykenn1_Dec").Trim() == ExeStart.DDdspath._dWorkStation && string.IsNullOrWhiteSpace(row.Field<string>("vykenn3_Dec")) == false)
                .Select(x => x.Field<string>("vykenn3_Dec"))
                .ToList();
            if (gruppen2 != null) foreach (string mmm in gruppen2) { gruppen.Add(mmm); }
            // The match is exact and case-sensitive after trimming vvkenn1; grouping by vvpid and
            // taking the keys removes duplicates.
            _vkIdListe = dupgru.DataTable
                .AsEnumerable()
                .Where(row => gruppen.Contains(row.Field<string>("vvkenn1_Dec").Trim()))
                .GroupBy(grup => grup.Field<int>("vvpid"))
                .Select(x => x.Key)
                .ToList();
            return new DDretDataTable(0, new DataTable());
        }
    }
}
