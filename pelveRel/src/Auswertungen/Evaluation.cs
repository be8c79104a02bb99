/*
 * Decides whether an evaluation needs data-protection logging by checking whether its type-1
 * detail rows point at field ids of the adressen table, or whether custom SQL mentions that table.
 * The check reads the licence date and a setting from ExeStart and runs its queries through
 * DDRFreeSelect. A caller can pass an already loaded detail table to avoid the second query.
 * StellenAnzahl maps a digit run in a string to 4 or 6, and EvaluationField groups per-field
 * settings.
 */
#pragma warning disable 472, 612, 3021, 8073, 1591
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.MentionDbContext;
using garraTro.Models.Mention;
using dnI18n.Properties;
using dnStart;
using zaldeTra.Numerispace;

namespace pelveRel.Auswertungen
{
    internal static class Evaluation
    {
        /// <summary>
        /// Prüft, ob eine Auswertung personenbezogene Daten enthält, d.h. ob eine Datenschutz-Protokollierung notwendig ist.
        /// </summary>
        /// <param name="auswNr">Nummer der Auswertung</param>
        /// <param name="userSql">eigenes SQL einer Bastelauswahl; ist es gefüllt, handelt es sich nicht um eine reguläre Auswertung</param>
        /// <param name="iaDetail">der gefilterte Teil des Detail, kann im Auswertungscode optional mitgeschickt werden, vermeidet einiges an Abfragen</param>
        public static bool Dsgvo_prot_notwendig_Ermitteln(int auswNr, string userSql, DataTable iaDetail = null)
        {
            // r is true only while the licence date Mo49Dat is not in the past and the setting
            // _ve2135DSGVOOhneProtListe is off; if r is false or auswNr is 0, false is returned
            // without any query.
            var r = ExeStart.DDlizenz.Mo49Dat >= DateTime.Now && !ExeStart.DDve._ve2135DSGVOOhneProtListe;
            var dsgvoPersBez = false;
            if (r && auswNr != 0)
            {
                // A null, empty or whitespace userSql counts as a regular evaluation.
                if (string.IsNullOrWhiteSpace(userSql))
                {
                    // Collects the field ids of table adressen whose field_name is a single space.
                    var sqlVorb = "SELECT field_id FROM itab WITH(NOLOCK) WHERE field_dbf = 'adressen' AND field_name = SPACE(1)";
                    var dtItab = DDRFreeSelect.bSuchToDataTable(sqlVorb);
                    IEnumerable<int> ids = null;
                    // Select never yields null, so only elOk decides whether the detail check
                    // runs.
                    if (dtItab.elOk && (ids = dtItab.fGetDataTable().AsEnumerable().Select(row => row.Field<int>("field_id"))) != null)
                    {
                        if (iaDetail != null)
                        {
                            // Take(5) caps the rows looked at; a single row with this ianr, iatyp
                            // 1 and an iaiddbf among the ids makes the result true.
                            var dsgvoPersBezTest = iaDetail.AsEnumerable().Where(row => row.Field<int>("ianr") == auswNr && row.Field<int>("iatyp") == 1 && ids.Contains(row.Field<int>("iaiddbf"))).OrderBy(row => row.Field<int>("iaid")).Select(row => row.Field<int>("iaid")).Take(5);
                            dsgvoPersBez = dsgvoPersBezTest.Count() > 0;
                        }
                        else
                        {
                            // Same rule as the in-memory filter, run on iadetail with the ids
                            // joined into an IN list such as "3, 7".
                            var iaId = (int)DDRFreeSelect.bSuchCount($@"
SELECT TOP 5 iaid FROM iadetail WITH(NOLOCK)
WHERE ianr = {SqlFuncString.CharExp(auswNr)}
AND iatyp = 1
AND iaiddbf IN({string.Join(", ", ids)})");
                            dsgvoPersBez = iaId > 0;
                        }
                    }
                }
                else if (userSql.ToLower().Contains("adressen"))
                {
                    dsgvoPersBez = true;
                }
            }

            return dsgvoPersBez;
        }

        /// <summary>
        /// Returns 4 or 6 depending on where the first digit run after posA ends: for "12a" the
        /// last digit is at index 1, giving 4; for "x123456" it is at 6, giving 6.
        /// </summary>
        private static int StellenAnzahl(string formelIds, int posA)
        {
            // Substring throws ArgumentOutOfRangeException if posA is negative or beyond the
            // string length.
            formelIds = formelIds.Substring(posA);
            var laeng = 0;
            var pos = -1;
            foreach (var c in formelIds)
            {
                pos++;
                if (char.IsNumber(c))
                {
                    // pos is the index of this character, so a repeated digit
                    // reports its own position.
                    laeng = pos;
                }
                else
                {
                    // A digit only at index 0 leaves laeng at 0, so scanning continues; for "5a12"
                    // the run "12" then sets laeng to 3.
                    if (laeng != 0)
                    {
                        break;
                    }
                }
            }
            // Any end index up to 4 yields 4, including when no digit is found.
            if (!(laeng > 4))
            {
                laeng = 4;
            }
            else
            {
                laeng = 6;
            }
            return laeng;
        }

        /// <summary>
        /// Mutable value type, so assigning it copies all its properties.
        /// </summary>
        private struct EvaluationField
        {
            public int IaId { get; set; }

            public int IaIdDbf { get; set; }

            public string IaKon1 { get; set; }

            public string IaKon2 { get; set; }

            public string IaKon3 { get; set; }
            public string IaKon3Dbf { get; set; }

            public int IaCol { get; set; }

            public int IaWidth { get; set; }

            public int IaAlign { get; set; }

            public int IaDec { get; set; }
            public bool TODO1 { get; set; }

            public int IaFunkGrup { get; set; }

            public int IaFunkGes { get; set; }

            public int IaSortGr { get; set; }

            public int IaDescGr { get; set; }
            public string TODO2 { get; set; }

            public string TODO3 { get; set; }

            public string TODO4 { get; set; }

            public string TODO5 { get; set; }
            public bool TODO6 { get; set; }

            public string TODO7 { get; set; }

            public string TODO8 { get; set; }
            public char IaCalcTyp { get; set; }
            public int TODO9 { get; set; }

            public string TODO10 { get; set; }

            public string IaAusdrGr { get; set; }
            public string IaAusdrGes { get; set; }
            public bool IaGesVonZ { get; set; }
            public string TODO11 { get; set; }

            public string IaSql { get; set; }
        }
    }
}
