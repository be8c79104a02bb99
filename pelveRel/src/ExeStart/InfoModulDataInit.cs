/*
 * Builds, once at startup, a lookup from search form name to a map of evaluation number to
 * evaluation name, read from the database, and stores it in the static property. When the
 * configuration flag is set, only evaluations with a detail row for the current workstation name
 * and type 3 are included. Otherwise all evaluations with a non-blank form name are used. Any
 * exception is caught and reported as a false result carrying its message.
 */
using System;
using garraTro.Models.Mention;
using System.Linq;
using System.Data.Entity;
using System.Collections.Generic;
using garraTro.Models;
using pelveRel;

namespace ExeStart
{
    static class InfoModulDataInit
    {
        /// <summary>
        /// Returns the result of the initialization unchanged, so the caller sees either success or
        /// the exception message.
        /// </summary>
        public static DDretBool InitInfoModulData()
        {
            var resRes = InitializeSuformEvaluationData();
            return resRes;
        }

        /// <summary>
        /// Filled on startup: evaluations per search form name, number to name.
        /// </summary>
        internal static Dictionary<string, Dictionary<int, string>> SearchFormEvaluationData { get; set; }

        internal static DDretBool InitializeSuformEvaluationData()
        {
            // Starts as success and is replaced only in the catch block.
            var resRes = new DDretBool(true, "", "", 0);
            try
            {
                using (var db = new pelveRel.MentionDbContext.Db(false))
                {
                    if (DDve._ve2238InfoSuchNurZugewieseneBenutzer)
                    {
                        // The inner join drops evaluations that have no matching detail row for
                        // this workstation. If one number matches several detail rows, that row
                        // appears more than once.
                        var grpQuery = from ausw in db.InfoModulAuswertungen
                                  join iadetail in db.InfoModulAuswertungsDetails.Where(detail => detail.Name == ExeStart.DDdspath._dWorkStation && detail.Type == 3) on ausw.Nummer equals iadetail.Nummer
                                  where ausw.SuformName.Trim() != ""
                                  select new
                                  {
                                      SuformName = ausw.SuformName,
                                      Name = ausw.Name,
                                      Nummer = ausw.Nummer
                                  }
                                into selection
                                  group selection by selection.SuformName into grpAusw
                                  select grpAusw;
                        // Inner maps are keyed by number. A number occurring twice within one form
                        // makes ToDictionary throw, and the catch turns that into a false result.
                        SearchFormEvaluationData = grpQuery.ToDictionary(key => key.Key, value => value.OrderBy(asc => asc.Name).ToDictionary(key2 => key2.Nummer, value2 => value2.Name));
                    }
                    else
                    {
                        var grpQuery = from ausw in db.InfoModulAuswertungen
                                      where ausw.SuformName.Trim() != ""
                                      select new
                                      {
                                          SuformName = ausw.SuformName,
                                          Name = ausw.Name,
                                          Nummer = ausw.Nummer
                                      }
                        into selection
                                      group selection by selection.SuformName into grpAusw
                                      select grpAusw;
                        // Same grouping as the filtered branch, but over every evaluation whose
                        // form name is not blank after trimming.
                        SearchFormEvaluationData = grpQuery.ToDictionary(key => key.Key, value => value.OrderBy(asc => asc.Name).ToDictionary(key2 => key2.Nummer, value2 => value2.Name));
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the property is not reassigned, so it keeps its previous value, which
                // is null on the first run.
                resRes = new DDretBool(false, ex.Message, "", 0);
            }
            return resRes;
        }
    }
}
