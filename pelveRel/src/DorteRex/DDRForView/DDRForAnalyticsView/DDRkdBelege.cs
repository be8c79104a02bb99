/*
 * Builds the four customer-document selects that DDRVAnalytics runs: sales from RECHKK, and
 * offers, orders and workshop documents from BESTKK. Each select shares the same base columns,
 * customer and address joins, and mandant filter through three helpers that take the table name as
 * a prefix. When FilterWert is set, each select is limited to that customer number.
 */
using pelveRel.DDFactory;
using pelveRel.DorteRex;
using System;
using System.Collections.Generic;

namespace pelveRel.DorteRex.DDRForView.DDRForAnalyticsView
{
    internal sealed class DDRkdBelege : DDRVAnalytics
    {

        /// <summary>
        /// Every select returns these columns under the same names. BSVKPREIS is cast to
        /// NUMERIC(19, 2) but keeps its name.
        /// </summary>
        private string StandardSelects(string tabelle)
        {
            return $@"
            {tabelle}.BSKUNDENNR,
            ADRESSEN.ADNAME2,
            {tabelle}.BSDATUM,
            {tabelle}.BSBELNR,
            {tabelle}.BSBELTYP,
            CAST({tabelle}.BSVKPREIS AS NUMERIC(19, 2)) AS BSVKPREIS
            ";
        }

        private string StandardJoins(string tabelle)
        {
            string kunden = "";
            // Only RECHKK and BESTKK, compared in upper case, get a customer join. Any other name
            // gets only the customer-to-address join.
            switch (tabelle.ToUpper())
            {
                case "RECHKK":
                    kunden = DDTabJoin.LeftJoin_Rechkk_Kunden;
                    break;
                case "BESTKK":
                    kunden = DDTabJoin.LeftJoin_Bestkk_Kunden;
                    break;
            }
            return $@"
            {kunden}
            {DDTabJoin.LeftJoin_Kunden_Adressen}";
        }

        private string StandardWhereClauses(string tabelle)
        {
            // A blank FilterWert adds nothing. "K1" with RECHKK adds "AND RECHKK.BSKUNDENNR = "
            // plus the CharExp form of K1.
            string filterWert = string.IsNullOrWhiteSpace(FilterWert) ? "" : $"AND {tabelle}.BSKUNDENNR = {SqlFuncString.CharExp(FilterWert, false)} ";
            return $"{tabelle}.BSMANKEY = {ExeStart.DDman.nAktiverMandant} {filterWert}";
        }

        protected override Dictionary<string, string> BuildSqlArraySelect()
        {
            Dictionary<string, string> selects = new Dictionary<string, string>();

            // Sales are RECHKK documents of types F, G, M or N whose status is one of the listed
            // codes.
            selects.Add("Umsatzdaten", $@"
                                SELECT 
                                {StandardSelects("RECHKK")},
                                RECHKK.BSSTATKZ

                                FROM
                                RECHKK WITH(NOLOCK)
                                {StandardJoins("RECHKK")}

                                WHERE {StandardWhereClauses("RECHKK")}
                                AND   RECHKK.BSBELTYP IN ('F', 'G', 'M', 'N')
                                AND   RECHKK.BSSTATKZ NOT IN ('W')
                                AND   RECHKK.BSSTATKZ IN (' ', 'A', 'L', 'P', 'T', 'J')");

            // Offers are BESTKK documents of type 'A', each with its BSANGSTAT column.
            selects.Add("Angebote", $@"
                                SELECT
                                {StandardSelects("BESTKK")},
	                            BESTKK.BSANGSTAT

                                FROM 
                                BESTKK WITH(NOLOCK)
                                {StandardJoins("BESTKK")}	

                                WHERE {StandardWhereClauses("BESTKK")}
                                AND   BESTKK.BSBELTYP = 'A'");

            // Orders are BESTKK documents of type 'B', each with its BSSTATKZ column.
            selects.Add("Bestellungen", $@"
                                SELECT
                                {StandardSelects("BESTKK")},
	                            BESTKK.BSSTATKZ

                                FROM
                                BESTKK WITH(NOLOCK)
                                {StandardJoins("BESTKK")}	

                                WHERE {StandardWhereClauses("BESTKK")}
                                AND   BESTKK.BSBELTYP = 'B'
                                ");

            // Workshop documents are BESTKK types 'K' and 'L', and this select adds no extra
            // column.
            selects.Add("Werkstattbelege", $@"
                                SELECT
                                {StandardSelects("BESTKK")}

                                FROM 
                                BESTKK WITH(NOLOCK)
                                {StandardJoins("BESTKK")}

                                WHERE {StandardWhereClauses("BESTKK")}
                                AND   BESTKK.BSBELTYP IN ('K', 'L')");
            return selects;
        }
    }
}
