/*
 * Appends a protocol entry for an SQL call to sqlprot.log, but only when sqlprot.dbf exists in the
 * configured protocol folder. Each entry holds the workstation, timing, object name, SQL text, an
 * optional XML result and error details. The seconds since the previous entry come from
 * SqlProtTimeLast, whose shared clock is reset by every logged call. Failed writes are retried.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using pelveRel;

namespace VFPlib
{
    public class ClassSqlProt                          //class for processing the sqlprot-files . usage: SqlProt(string cSql...
    {
        public void SqlProt(string cObjektName = "", string cProtText = "", double nSek = 0, int nErrorNo = 0,
            string cErrMessage = "", string cErrZeile = "", string cProtText0 = "",
            bool lSatzIdMerken = false, //bleibt nur hier im Interface, nicht bis zur fenvoBex
            bool lSqlProtNichtSchliessen = false, //bleibt nur hier im Interface, nicht bis zur fenvoBex
            int nTally = 0, string cIntoKey = "", string cIntoName = "", int nHandle = 0,
            string cXmlResult = "")
        {
            string cWsName = ExeStart.DDdspath._dWorkStation;
            string cSqlProtPath = ExeStart.DDdspath._sqlprot;
            string cSqlProtDbf = cSqlProtPath + "\\sqlprot.dbf";
            string cText = "";
            // The dbf file acts as the on/off switch. When it is missing, nothing is written and
            // the interval clock is not reset either.
            if (File.Exists(cSqlProtDbf))
            {
                string cFormName = "";
                string cApp = "";

                decimal nDiff = 0;
                // String parameters must not be null, since Replace is called on them directly.
                cProtText0 = cProtText0.Replace("\r", "");
                cProtText0 = cProtText0.Replace("\n", "");
                // Flattened to one line and capped, so a 300-character text keeps its first 254
                // characters.
                if (cProtText0.Length > 254)
                {
                    cProtText0 = cProtText0.Substring(0, 254);
                }
                if (cXmlResult != "")
                {
                    cXmlResult = cXmlResult.Truncate(10485760);   //10 Mb
                    cProtText = cProtText + "\r\n\r\n/*\r\n" + cXmlResult + "*/\r\n";
                }

                cProtText0 = cProtText0.Replace("'", "''");
                cErrMessage = cErrMessage.Replace("\"", "");
                cErrMessage = cErrMessage.Replace("\r", "");
                cErrMessage = cErrMessage.Replace("\n", "");
                // Quotes are stripped and single quotes doubled, so a message "it's" is logged as
                // "it''s".
                cErrMessage = cErrMessage.Replace("'", "''");
                nSek = Math.Round(nSek, 3);
                string cSek = System.Convert.ToString(nSek);
                // Rounded to three decimals with a dot separator regardless of culture. For
                // example, 1.23456 under a comma culture becomes "1,235" and then "1.235".
                cSek = cSek.Replace(",", ".");

                string cTally = System.Convert.ToString(nTally);  //int32 so we're ok
                string cHandle = System.Convert.ToString(nHandle);

                // Seconds since the previous logged call anywhere in the process. Calling this
                // also restarts that interval.
                nDiff = SqlProtTimeLast.GetTimeLast();

                //runden:
                nDiff = Math.Round(nDiff, 3);
                //Komma:
                string cDiff = System.Convert.ToString(nDiff);
                cDiff = cDiff.Replace(",", ".");

                //Insert in tabelle db type
                string cSqlDbTable = "insert into SqlProt(sqWsName,sqWsDatum,sqWsZeit,sqzeitdiff,sqObject,sqForm,sqdatsess,sqHandle,sqPrepare,sqSql0,sqSql,sqSec,sqTally,sqIntoKey,sqIntoName,sqProg,sqProgLast,sqErrNr,sqErrText,sqErrOdbc,sqErrOdbcS,sqErrOdbcQ,sqErrOdbcH) values('"
                    + cWsName + "',date(), time()," + cDiff + ",'" + cObjektName + "','" + cFormName + "',0," + cHandle + ",0,'"
                    + cProtText0 + "',?," + cSek + "," + cTally + ",'" + cIntoKey + "','" + cIntoName + "','" + cApp + "','" + cApp + "'," + nErrorNo.ToString()
                    + ",?,'"
                    + cErrZeile + "','', 0, 0)";
                // Dash lines frame the entry. The error number, message and line appear only when
                // they are non-zero or non-empty.
                cText = "\r\n--------------------------------------------------";
                cText = cText + "\r\nWsName: " + cWsName
                       +                  "\r\nDatumZeit: " + DateTime.Now.ToString()
                       +                  "\r\nSekunden: " + cSek
                       +                  "\r\nZeitdifferenz: " + cDiff
                       +                  "\r\nObjektName: " + cObjektName
                       +                  "\r\nFormName: " + cFormName          
                       + "\r\nHandle: " + cHandle
                       + "\r\nTally: " + cTally
                       + "\r\nIntoKey: " + cIntoKey
                       + "\r\nIntoName: " + cIntoName
                       + "\r\nSQL:\r\n" + cProtText
                       + (nErrorNo == 0 ? "" : "\r\nErrorNo: " + nErrorNo.ToString())
                       + (string.IsNullOrEmpty(cErrMessage) ? "" : "\r\nErrMessage: " + cErrMessage)
                       + (string.IsNullOrEmpty(cErrZeile) ? "" : "\r\nErrZeile: " + cErrZeile);
                cText = cText + "\r\n--------------------------------------------------\r\n";

                string cSqlProtLog = cSqlProtPath + "\\sqlprot.log";
                SqlProtZeileToFile(cText, cSqlProtLog);
            }
        }

        /// <summary>
        /// Tries up to 101 times, ignoring every exception, and gives up silently if all attempts
        /// fail. Each retry appends an attempt note to the text, and these notes accumulate, so a
        /// write that succeeds on attempt 3 carries notes for attempts 2 and 3.
        /// </summary>
        private void SqlProtZeileToFile(string cText, string cFilePathAndName)
        {
            bool lSaved = false;
            int nTry = 0;
            while (!lSaved && nTry <= 100)
            {
                nTry += 1;
                if (nTry > 1)
                {
                    cText = cText + "\r\n------> Speichern in sqlprot.log, Versuch: " + nTry.ToString();
                }
                try
                {
                    System.IO.File.AppendAllText(cFilePathAndName, cText);
                    lSaved = true;
                }
                catch (Exception)
                {
                }
            }
        }

        private void SqlProtZeileToFileStreamWriter(string cText, string cFilePathAndName)
        {
            using (StreamWriter sw = new StreamWriter(cFilePathAndName, true))           //true : file will be opend if exist else created
            {
                sw.Write(cText);
                sw.Flush();
                sw.Close();
                sw.Dispose();
            }
        }
    }
}
