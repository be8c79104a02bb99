/*
 * Builds one of two goods-receipt lists, chosen by the first search term. "B" groups webestlp rows
 * with status 'E' by date and time and counts them. "V" lists reserved order positions of one
 * article, with a stricter filter when the logistics interface parameter is BSSoft.
 */
using System;
using pelveRel.DorteRex;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVwelagbs : DDRV000
    {
        private const string _kennungBegleitscheine = "B";
        private const string _kennungVorbestellte = "V";

        public DDRVwelagbs()
        {
            aSqlTabellen = new string[] { "webestlp" , "bestkp" , "bestkk", "adressen", "fffelder" };
        }
        protected override string fBuildSqlSelect()
        {
            if (ecSuchBegriffe?.Length == 0)
            {
                ThrowInvalidSuchkennungOperationException();
            }
            // Any first term other than "B" or "V" throws InvalidOperationException.
            if (ecSuchBegriffe[0] != _kennungBegleitscheine && ecSuchBegriffe[0] != _kennungVorbestellte)
            {
                ThrowInvalidSuchkennungOperationException();
            }

            // The second search term is the article id. When it is missing or not numeric, the id
            // stays 0.
            int id_beleg = 0;
            if (ecSuchBegriffe.Length > 1)
            {
                int.TryParse(ecSuchBegriffe[1], out id_beleg);
            }

            if (ecSuchBegriffe[0] == _kennungBegleitscheine)
            {
                // Only this branch sets selectionDataFeld, and it ignores the id.
                selectionDataFeld = "lpdatum,lpwszeit";
                return $@"
SELECT
lpdatum,
lpwszeit,
COUNT(*) AS xxAnzahl
FROM webestlp WITH(NOLOCK)
WHERE lpstatus='E'
GROUP BY lpdatum,lpwszeit
ORDER BY lpdatum desc, lpwszeit DESC
";
            }

            // The BSSoft variant adds the kovart join and further conditions. A document must have
            // exactly one position, its block key must have kobspsamm 0 or none, bsoffen must not
            // be 'R', and kovabhol must not be 1.
            if (ExeStart.DDve._ve1334Logistikschnittstelle == (int)ExeStart.VelogistikschnittstelleParameter.BSSoft)
            {
                return $@"
SELECT
bpbeltyp,
bpbelnr,
bsdatum,
bsvartnr,
bsversart,
bpstueck,
bpkundennr,
adname2,
adort,
ardez
FROM bestkp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestkp_Bestkk} -- _kcBestkkBestkp
{DDTabJoin.LeftJoin_Bestkk_Kovart} --  _kcBestkkKovart -- left join
{DDTabJoin.LeftJoin_Bestkp_Ael} -- _kcBestkpAel
{DDTabJoin.LeftJoin_Bestkk_Kunden} -- _kcBestkkKunden
{DDTabJoin.LeftJoin_Kunden_Adressen} -- _kcKundenAdressen -- left join
WHERE bpidnr={SqlFuncString.CharExp(id_beleg)}
AND bpgrund in(' ','+')
AND bpbeltyp in('B','L')
AND bpreserv='V'
AND bpmankey={ExeStart.DDman.cAktiverMandant}
AND((SELECT COUNT(*) FROM bestkp AS bpg WITH(NOLOCK) WHERE bpg.bpbelid=bestkp.bpbelid)=1)
AND((SELECT ISNULL(kobspsamm, 0) FROM bestkk WITH(NOLOCK)
    LEFT JOIN kobelsperr ON kobspkey=bssperr
    WHERE bsbelid=bpbelid)=0)
AND bsoffen<>'R'
AND kovabhol<>1
ORDER by bsdatum,bsbelnr
";
            }
            else
            {
                // Without BSSoft, only the shared position filters apply.
                return $@"
SELECT
bpbeltyp,
bpbelnr,
bsdatum,
bsvartnr,
bsversart,
bpstueck,
bpkundennr,
adname2,
adort,
ardez
FROM bestkp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestkp_Bestkk} -- _kcBestkkBestkp
{DDTabJoin.LeftJoin_Bestkp_Ael} -- _kcBestkpAel
{DDTabJoin.LeftJoin_Bestkk_Kunden} -- _kcBestkkKunden
{DDTabJoin.LeftJoin_Kunden_Adressen} -- _kcKundenAdressen
WHERE bpidnr={SqlFuncString.CharExp(id_beleg)}
AND bpgrund IN(' ','+')
AND bpbeltyp IN('B','L')
AND bpreserv='V'
AND bpmankey={ExeStart.DDman.cAktiverMandant}
ORDER BY bsdatum,bsbelnr
";
            }
        }

        private void ThrowInvalidSuchkennungOperationException()
         => throw new InvalidOperationException("Es wurde keine gültige Suchkennung (B,V) angegeben!");
    }
}
