/*
 * Turns a document kind code, a document type code and optional status codes into a
 * BelegBezeichnung, and provides a few price and stock helpers. RowBelBez reads the codes from a
 * DataRow and passes them to BelBez. BelBez picks a resource text, a two-letter short code, a
 * numeric type id, a serial-number flag and three one-character flags cut from fixed positions of
 * settings strings. RohProz and Vk_Koop_Berechnen are plain percentage formulas, and
 * LagerBerechtigungPruefen searches a stock list by name and client number. Results depend on the
 * values read from ExeStart.DDve at call time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dnI18n.Properties;
using zaldeTra.Services;

namespace pelveRel
{
    /// <summary>
    /// Stateless helpers; each method reads shared settings from ExeStart but keeps no state of its
    /// own, so the order of calls does not matter.
    /// </summary>
    public static class bfBelKalk
    {
        /// <summary>   Ermittelt die Daten der Belegbezeichnung. </summary>
        /// <param name="row">          The row. </param>
        /// <param name="belegKz">       Belegart. </param>
        /// <param name="rowBelegTyp">  Belegtyp. </param>
        /// <returns>   Bezeichnungsdaten des Belegtyps als integer index + Bezeichnung. </returns>
        public static BelegBezeichnung RowBelBez(this System.Data.DataRow row, string belegKz, string rowBelegTyp, string rowStatusKz = "", string sammelauftragStatus = "")
        {
            // A belegKz longer than three characters that names a column is treated as a column
            // and replaced by that row's value; anything else is used as the code itself. For
            // example, "V" stays "V", while a column "BelegArt" holding "E" yields "E". "LAGER" is
            // five characters, so it is only used literally when the table has no column of that
            // name.
            if (belegKz.Length > 3 && row.Table.Columns.Contains(belegKz))
            {
                belegKz = row.Field<string>(belegKz);
            }
            // rowBelegTyp is always a column name; a DBNull value comes back as null, which BelBez
            // turns into an empty type that matches no case.
            string belTyp = row.Field<string>(rowBelegTyp);

            // With no status column a single space is passed. In the sales branch with type "B",
            // that space selects the plain order entry (idx 1).
            string statusKz = string.IsNullOrEmpty(rowStatusKz) ? " " : row.Field<string>(rowStatusKz);

            return BelBez(belegKz, belTyp, statusKz, sammelauftragStatus);
        }

        /// <summary>   Ermittelt die Daten der Belegbezeichnung. </summary>
        /// <param name="statusKz">     Artkennung des Bestellstatus 'Bestellung Angebot' </param>
        /// <param name="belegTyp">     Belegart. </param>
        /// <returns>   Bezeichnungsdaten des Belegtyps als integer index + Bezeichnung. </returns>
        public static BelegBezeichnung BelBez(string belegKz, string belegTyp, string statusKz = " ", string sammelauftragStatus = "")
        {
            // A null or empty kind skips normalisation and falls through to the kind-less branch
            // below.
            if (!String.IsNullOrEmpty(belegKz))
            {
                // Trimming and upper-casing lets " v" and "v" match the "V" cases.
                belegKz = belegKz.Trim().ToUpper();

                // Historische Sichten Umwandeln
                switch (belegKz)
                {
                    // Legacy kind codes are remapped before branching, so "K" behaves exactly like
                    // "V", "L" like "E" and "U" like "LAGER".
                    case "K":
                        belegKz = "V";
                        break;
                    case "L":
                        belegKz = "E";
                        break;
                    case "U":
                        belegKz = "LAGER";
                        break;
                }
            }

            // A null type becomes empty so the Trim call cannot fail; an empty type matches no
            // case and leaves the defaults below.
            if (String.IsNullOrEmpty(belegTyp))
            {
                belegTyp = String.Empty;
            }
            else
            {
                belegTyp = belegTyp.Trim().ToUpper();
            }

            // Defaults returned when no case matches: empty name and short code, id 0, no
            // serial-number check.
            string strBel = string.Empty;
            string bezKurz = string.Empty;
            bool lSernZwang = false;
            int idx = 0;

            // Verfahren um Belegtypen z.B. für Erweiterte Bennenung hier an einer Stelle anzugeben.
            string kopfTypen = "0";
            string ermTypen = "0";
            string drucTypen = "0";

            // With no kind, only types "E" and "V" get a name; short code, id and flags stay at
            // their defaults.
            if (String.IsNullOrEmpty(belegKz))
            {
                switch (belegTyp)
                {
                    case "E":
                        strBel = Resources._tsg_939;
                        break;
                    case "V":
                        strBel = Resources._tsg_578;
                        break;
                }
            }
            else if (belegKz.In(new[] { "V", "VK" }))
            {
                // Each settings string is indexed by a fixed position per type, from 0 for offers
                // up to 18 for "O". The 20-character fallback covers every position. A configured
                // value must be at least 19 characters long, or Substring throws
                // ArgumentOutOfRangeException for the higher positions.
                var kopfTypenNA = ValueService.EVL(ExeStart.DDve._ve920VkErwBenDruckenBelTyp, new string('\0', 20));
                var ermTypenNA = ValueService.EVL(ExeStart.DDve._ve1995VkEmailKurzLangPdf, new string('\0', 20));
                var drucTypenNA = ValueService.EVL(ExeStart.DDve._ve2092VkDruckOhneErwBen, new string('\0', 20));
                switch (belegTyp)
                {
                    case "A":
                        strBel = Resources._tsg_125; //Angebot
                        bezKurz = "AG";
                        idx = 11;
                        kopfTypen = kopfTypenNA.Substring(0, 1);
                        ermTypen = ermTypenNA.Substring(0, 1);
                        drucTypen = drucTypenNA.Substring(0, 1);
                        // Status "X" or "Y" appends a suffix to the offer name. "Z" replaces the
                        // whole name with the configured text when one is set; otherwise it
                        // appends the price-list suffix, e.g. "<Angebot> - <Preisliste>".
                        switch (statusKz)
                        {
                            case "X":
                                strBel += " - " + Resources._tsg_3630;
                                break;
                            case "Y":
                                strBel += " - " + Resources._tsg_3631;
                                break;
                            case "Z":
                                strBel = String.IsNullOrWhiteSpace(ExeStart.DDve._ve1990AngebotZbezeichnung) ? strBel + " - " + Resources._tcbpreisliste : ExeStart.DDve._ve1990AngebotZbezeichnung;
                                break;
                        }
                        break;
                    case "B":
                        // Collective-order statuses N, K and S first set the collective-order
                        // values. The status switch below then overwrites them for every status it
                        // knows, so with status " " the result is the plain order with idx 1. Only
                        // an unlisted status keeps idx 13 and short code "SA".
                        if (sammelauftragStatus.In(new[] { "N", "K", "S" }))
                        {
                            strBel = Resources._tsg_158; //Sammelauftrag
                            bezKurz = "SA";
                            idx = 13;
                            kopfTypen = kopfTypenNA.Substring(2, 1);
                            ermTypen = ermTypenNA.Substring(2, 1);
                            drucTypen = drucTypenNA.Substring(2, 1);
                        }
                        // stimmt immer noch default Bestellung, sollte aber nur noch für die Rücktransformation in Altdaten des 4AV sein
                        switch (statusKz)
                        {
                            // A single space is the default status; it sets no flag characters, so
                            // the flags stay "0".
                            case " ":
                                strBel = Resources._tsg_128; //Bestellung
                                bezKurz = "BS";
                                idx = 1;
                                break;
                            case "A":
                                strBel = Resources._tsg_153; //Auftragsbestätigung
                                bezKurz = "AB";
                                idx = 12;
                                kopfTypen = kopfTypenNA.Substring(1, 1);
                                ermTypen = ermTypenNA.Substring(1, 1);
                                drucTypen = drucTypenNA.Substring(1, 1);
                                break;
                            case "P":
                                strBel = Resources._tsg_1476; //Auftragszusage
                                bezKurz = "PR";
                                idx = 19;
                                kopfTypen = kopfTypenNA.Substring(8, 1);
                                ermTypen = ermTypenNA.Substring(8, 1);
                                drucTypen = drucTypenNA.Substring(8, 1);
                                break;
                            case "W":
                                strBel = Resources._tsg_179; //Werkstattmeldung
                                bezKurz = "WM";
                                idx = 14;
                                kopfTypen = kopfTypenNA.Substring(3, 1);
                                ermTypen = ermTypenNA.Substring(3, 1);
                                drucTypen = drucTypenNA.Substring(3, 1);
                                break;
                            // Statuses "W", "I" and "F" share idx 14 and flag position 3; they
                            // differ only in name and short code.
                            case "I":
                                strBel = Resources._tsg_177; //Suchauftrag
                                bezKurz = "WI";
                                idx = 14;
                                kopfTypen = kopfTypenNA.Substring(3, 1);
                                ermTypen = ermTypenNA.Substring(3, 1);
                                drucTypen = drucTypenNA.Substring(3, 1);
                                break;
                            case "F":
                                strBel = Resources._tsg_178; //Fertigungsauftrag
                                bezKurz = "WF";
                                idx = 14;
                                kopfTypen = kopfTypenNA.Substring(3, 1);
                                ermTypen = ermTypenNA.Substring(3, 1);
                                drucTypen = drucTypenNA.Substring(3, 1);
                                break;
                            // Delivery-like statuses L, T, K and V also copy their own
                            // serial-number setting into SerienNrPruefen.
                            case "L":
                                strBel = Resources._tsg_28; //Lieferungsabruf
                                bezKurz = "LS";
                                idx = 15;
                                kopfTypen = kopfTypenNA.Substring(4, 1);
                                ermTypen = ermTypenNA.Substring(4, 1);
                                drucTypen = drucTypenNA.Substring(4, 1);
                                lSernZwang = ExeStart.DDve._ve169SernZwangLieferschein;
                                break;
                            case "T":
                                strBel = Resources._tsg_833; //Teststellung
                                bezKurz = "LT";
                                idx = 16;
                                kopfTypen = kopfTypenNA.Substring(5, 1);
                                ermTypen = ermTypenNA.Substring(5, 1);
                                drucTypen = drucTypenNA.Substring(5, 1);
                                lSernZwang = ExeStart.DDve._ve212SernZwangLeihTeststellung;
                                break;
                            case "K":
                                strBel = Resources._tsg_834; //Kommission
                                bezKurz = "KO";
                                idx = 17;
                                kopfTypen = kopfTypenNA.Substring(6, 1);
                                ermTypen = ermTypenNA.Substring(6, 1);
                                drucTypen = drucTypenNA.Substring(6, 1);
                                lSernZwang = ExeStart.DDve._ve213SernZwangKommissionierung;
                                break;
                            case "V":
                                strBel = Resources._tsg_79; //Vorauslieferung
                                bezKurz = "VA";
                                idx = 18;
                                kopfTypen = kopfTypenNA.Substring(7, 1);
                                ermTypen = ermTypenNA.Substring(7, 1);
                                drucTypen = drucTypenNA.Substring(7, 1);
                                lSernZwang = ExeStart.DDve._ve214SernZwangVoraustausch;
                                break;
                        }
                        break;
                    case "F":
                        strBel = Resources._tsg_77; //Rechnung
                        bezKurz = "RG";
                        idx = 20;
                        kopfTypen = kopfTypenNA.Substring(11, 1);
                        ermTypen = ermTypenNA.Substring(11, 1);
                        drucTypen = drucTypenNA.Substring(11, 1);
                        lSernZwang = ExeStart.DDve._ve168SernZwangRechnung;
                        break;
                    case "G":
                        strBel = Resources._tsg_78; //Gutschrift
                        bezKurz = "GS";
                        idx = 21;
                        kopfTypen = kopfTypenNA.Substring(12, 1);
                        ermTypen = ermTypenNA.Substring(12, 1);
                        drucTypen = drucTypenNA.Substring(12, 1);
                        lSernZwang = ExeStart.DDve._ve145SernZwangGutschrift;
                        break;
                    // Types "H" and "O" both use the message text and the same serial-number
                    // setting. They are told apart by short code (NR/NW), id (22/27) and flag
                    // position (13/18).
                    case "H":
                        strBel = Resources._tsg_80; //Nachricht
                        bezKurz = "NR";
                        idx = 22;
                        kopfTypen = kopfTypenNA.Substring(13, 1);
                        ermTypen = ermTypenNA.Substring(13, 1);
                        drucTypen = drucTypenNA.Substring(13, 1);
                        lSernZwang = ExeStart.DDve._ve450SernZwangNachLS;
                        break;
                    case "K":
                        strBel = Resources._tsg_180; //Kaufvertrag (Sondersicht nicht vorhanden)
                        bezKurz = "KV";
                        idx = 25;
                        kopfTypen = kopfTypenNA.Substring(16, 1);
                        ermTypen = ermTypenNA.Substring(16, 1);
                        drucTypen = drucTypenNA.Substring(16, 1);
                        break;
                    case "L":
                        strBel = Resources._tsg_130; //Werkauftrag
                        bezKurz = "WA";
                        // The same collective statuses as above switch only the id to 13; name and
                        // short code stay those of the works order.
                        if (sammelauftragStatus == "N" || sammelauftragStatus == "K" || sammelauftragStatus == "S")
                            idx = 13; // Sammelauftrag
                        else
                            idx = 23;
                        kopfTypen = kopfTypenNA.Substring(14, 1);
                        ermTypen = ermTypenNA.Substring(14, 1);
                        drucTypen = drucTypenNA.Substring(14, 1);
                        // Serial numbers are only required for a works order with status "L"; any
                        // other status leaves the flag false.
                        if (statusKz == "L") lSernZwang = ExeStart.DDve._ve1732SernZwangWerkLieferschein;
                        break;
                    case "M":
                        strBel = Resources._tsg_209; //Werkrechnung
                        bezKurz = "WR";
                        idx = 24;
                        kopfTypen = kopfTypenNA.Substring(15, 1);
                        ermTypen = ermTypenNA.Substring(15, 1);
                        drucTypen = drucTypenNA.Substring(15, 1);
                        lSernZwang = ExeStart.DDve._ve291SernZwangWerkstattRechnung;
                        break;
                    case "N":
                        strBel = Resources._tsg_210; //Werkgutschrift
                        bezKurz = "WG";
                        idx = 26;
                        kopfTypen = kopfTypenNA.Substring(17, 1);
                        ermTypen = ermTypenNA.Substring(17, 1);
                        drucTypen = drucTypenNA.Substring(17, 1);
                        lSernZwang = ExeStart.DDve._ve191SernZwangGutschriftWerkstatt;
                        break;
                    case "O":
                        strBel = Resources._tsg_80; //Nachricht
                        bezKurz = "NW";
                        idx = 27;
                        kopfTypen = kopfTypenNA.Substring(18, 1);
                        ermTypen = ermTypenNA.Substring(18, 1);
                        drucTypen = drucTypenNA.Substring(18, 1);
                        lSernZwang = ExeStart.DDve._ve450SernZwangNachLS;
                        break;
                    // "W" and "Ü" both return id 29. "Ü" reads no flag characters, so its flags
                    // stay "0".
                    case "W":
                        strBel = Resources._tsg_253; //Werkwareneingang
                        bezKurz = "WE";
                        idx = 29;
                        kopfTypen = kopfTypenNA.Substring(10, 1);
                        ermTypen = ermTypenNA.Substring(10, 1);
                        drucTypen = drucTypenNA.Substring(10, 1);
                        lSernZwang = ExeStart.DDve._ve216SernZwangWareneingang;
                        break;
                    case "J":
                        // The name depends on the status: "R" and "M" pick their own texts, and
                        // any other status gets the default text.
                        strBel = statusKz == "R" ? Resources._tsg_3614 : statusKz == "M" ? Resources._tsg_3615 : Resources._tsg_1478; //Werkverfahrensanweisung : Werk Montageanweisung : "Werk Verfahrensanweisung"  
                        bezKurz = "WV";
                        idx = 28;
                        kopfTypen = kopfTypenNA.Substring(9, 1);
                        ermTypen = ermTypenNA.Substring(9, 1);
                        drucTypen = drucTypenNA.Substring(9, 1);
                        break;
                    case "Ü":
                        strBel = Resources._tsg_2227; //Werkübersicht
                        bezKurz = "UZ";
                        idx = 29;
                        break;
                    // Only name and short code are set here, so id stays 0 and the flags stay "0".
                    case "I":
                        strBel = Resources._tgbumbuchung; //Umbuchung
                        bezKurz = "UM";
                        break;
                }
            }
            else if (belegKz.In(new[] { "E", "EK" }))
            {
                // The purchase side reads one settings string with no fallback and fills only
                // DruckBelegTypKz. KurzUndLangForm and OhneErweiterteBennenungKz stay "0", and no
                // serial check is set. The highest position used is 9, so the string must be at
                // least 10 characters long and not null.
                var kopfTypenNA = ExeStart.DDve._ve968EkErwBenDruckenBelTyp;
                switch (belegTyp)
                {
                    case "A":
                        strBel = Resources._tsg_318; //Anfrage
                        bezKurz = "AN";
                        idx = 1;
                        kopfTypen = kopfTypenNA.Substring(0, 1);
                        break;
                    case "B":
                        if (statusKz == "Q")
                        {
                            // Remove(0, 1) drops the first character of the resource text before
                            // it is used as the name; "F" with status "Q" does the same.
                            strBel = Resources._tmneknbq.Remove(0, 1);
                            bezKurz = "QB";
                        }
                        else
                        {
                            strBel = Resources._tsg_128; //Bestellung
                            bezKurz = "BS";
                        }
                        idx = 2;
                        kopfTypen = kopfTypenNA.Substring(1, 1);
                        break;
                    case "C":
                        if (statusKz == "R")
                        {
                            strBel = Resources._tsg_2149; //Rechnungsmeldung
                            bezKurz = "RM";
                        }
                        else
                        {
                            strBel = Resources._tsg_195; //Rechnungseingang
                            bezKurz = "RS";
                        }
                        idx = 3;
                        kopfTypen = kopfTypenNA.Substring(2, 1);
                        break;
                    case "D":
                        strBel = Resources._tsg_430; //Gutschrift
                        bezKurz = "GS";
                        idx = 4;
                        kopfTypen = kopfTypenNA.Substring(3, 1);
                        break;
                    case "F":
                        if (statusKz == "Q")
                        {
                            strBel = Resources._tmneknfq.Remove(0, 1);
                            bezKurz = "QW";
                        }
                        else
                        {
                            strBel = Resources._tsg_305; //Wareneingangsmeldung
                            bezKurz = "WB";
                        }
                        idx = 5;
                        kopfTypen = kopfTypenNA.Substring(5, 1);
                        break;
                    case "G":
                        strBel = Resources._tsg_306; //Wareneingangsbestätigung
                        bezKurz = "WR";
                        idx = 6;
                        kopfTypen = kopfTypenNA.Substring(6, 1);
                        break;
                    case "H":
                        // Status "B" gives the hint text with id 7; every other status gives the
                        // message text with id 8. Both use short code "ER" and flag position 7.
                        if (statusKz == "B")
                        {
                            strBel = Resources._tsg_1367; //Hinweis
                            idx = 7;
                        }
                        else
                        {
                            strBel = Resources._tsg_436; //Nachricht
                            idx = 8;
                        }
                        bezKurz = "ER";
                        kopfTypen = kopfTypenNA.Substring(7, 1);
                        break;
                    case "I":
                        strBel = Resources._tsg_2151; //Zweite Rechnung
                        bezKurz = "2R";
                        idx = 30;
                        kopfTypen = kopfTypenNA.Substring(4, 1);
                        break;
                    case "E":
                        strBel = Resources._tsg_2524; //Versandanzeige
                        bezKurz = "VE";
                        idx = 31;
                        kopfTypen = kopfTypenNA.Substring(8, 1);
                        break;
                    case "P":
                        strBel = Resources._tsg_2526; //Wareneingang verschoben
                        bezKurz = "WV";
                        idx = 32;
                        kopfTypen = kopfTypenNA.Substring(9, 1);
                        break;
                    // "X" and "R" set only name and short code; id stays 0.
                    case "X":
                        strBel = Resources._tsg_2622; //Neutrale Eingangssicht.
                        bezKurz = "XX";
                        break;
                    case "R":
                        strBel = Resources._tsg_77; //Rechnung
                        bezKurz = "RG";
                        break;
                }
            }
            else if (belegKz == "RG")
            {
                switch (belegTyp)
                {
                    case "R":
                        strBel = Resources._tsg_77; //Rechnung
                        bezKurz = "RG";
                        idx = 9;
                        break;
                    case "G":
                        strBel = Resources._tsg_78; //Gutschrift
                        bezKurz = "GS";
                        idx = 10;
                        break;
                }
            }
            else if (belegKz == "LAGER")
            {
                switch (belegTyp)
                {
                    case "B":
                        strBel = Resources._tcblagbedarfsmeldung;
                        break;
                    case "A":
                        strBel = Resources._tcblaganforderung;
                        break;
                    case "R":           // historisch R Kontrolle, T Teststellung
                    case "T":
                        strBel = Resources._tsg_1852;
                        break;
                    case "U":
                        strBel = Resources._tcblagumlagerung;
                        break;
                    case "W":
                        strBel = Resources._tcblagwareneingang;
                        break;
                }

                // The short code is the type code itself and is set even when no case matched. For
                // example, type "Z" returns an empty name with short code "Z".
                bezKurz = belegTyp;
            }

            // The three one-character flags map to differently named properties: kopfTypen to
            // DruckBelegTypKz, ermTypen to KurzUndLangForm and drucTypen to
            // OhneErweiterteBennenungKz.
            return new BelegBezeichnung
            {
                BelegName = strBel,
                BelegNameKurz = bezKurz,
                BelegTypId = idx,
                DruckBelegTypKz = kopfTypen,
                SerienNrPruefen = lSernZwang,
                KurzUndLangForm = ermTypen,
                OhneErweiterteBennenungKz = drucTypen
            };
        }

        /// <summary>   /// Prozentuale Aufschlag einer Row  </summary>
        /// <param name="oRow">     Diese Daten basieren auf ExeStart.Datentabellen.xxx.DataTable.  z.B. ArtikelTableAdapter</param>
        public static decimal RowRohProz(System.Data.DataRow oRow, string cRowFeldVkPreis, string cRowFeldEkPreis)
        {
            // Arguments are rejected before any column access. FelderPruefen runs before the
            // fields are read.
            if (oRow == null) throw new ArgumentNullException("oRow");
            if (cRowFeldVkPreis == null) throw new ArgumentNullException("cRowFeldVkPreis");
            if (cRowFeldEkPreis == null) throw new ArgumentNullException("cRowFeldEkPreis");

            oRow.FelderPruefen(cRowFeldVkPreis, cRowFeldEkPreis);

            // Field<decimal> throws InvalidCastException on DBNull, so both columns must hold
            // values.
            decimal vk = oRow.Field<decimal>(cRowFeldVkPreis);
            decimal ek = oRow.Field<decimal>(cRowFeldEkPreis);

            return RohProz(vk, ek);
        }

        /// <summary>
        /// Returns margin or markup in percent, depending on the setting read at the time of the
        /// call. With VK 200 and EK 150, margin mode gives 50 * 100 / 200 = 25.00 and markup mode
        /// gives 50 * 100 / 150 = 33.333..., rounded to 33.33.
        /// </summary>
        public static decimal RohProz(decimal nVkPreisInMandWaehrung = 0, decimal nEkPreis = 0)
        {
            decimal vRohProz = 0;

            // If either price is zero the result is 0. This avoids division by zero in both
            // formulas and also returns 0 for a free purchase price instead of an unbounded
            // markup.
            if (nVkPreisInMandWaehrung != 0 && nEkPreis != 0)
            {
                if (ExeStart.DDve._ve027Handelsspanne)
                    vRohProz = (nVkPreisInMandWaehrung - nEkPreis) * 100 /
                               nVkPreisInMandWaehrung; //Handelsspanne
                else
                    vRohProz = (nVkPreisInMandWaehrung - nEkPreis) * 100 /
                               nEkPreis; // / nEkPreis Preisauszeichnungsverordnung, Aufschlag
            }

            // Rounds to two decimals with midpoint away from zero, so 12.345 becomes 12.35 and
            // -12.345 becomes -12.35.
            vRohProz = Math.Round(vRohProz, 2, MidpointRounding.AwayFromZero);

            return vRohProz;
        }

        /// <summary>
        /// Das Calculated Filed ToBelTypNr basiert auf ExeStart.Datentabellen.xxxx.xxxxRow  z.B. ArtikelTableAdapter
        /// </summary>
        /// <param name="oRow">
        /// ‚Beleg-Typ''+''N.Nr'
        /// ‚Beleg-Typ''+''Leerzeichen'+''N.Nr'
        /// </param>
        public static string RowBelTypNr(System.Data.DataRow oRow, string cRowFeldBelTyp, string cRowFeldBelNr)
        {
            return oRow.JoinColumnsAsString(cRowFeldBelTyp, cRowFeldBelNr);
        }

        /// <summary>
        /// Type 0 takes nKoopProz percent of the price. Type 2 returns the amount that is nKoopProz
        /// percent of price plus amount: with 200 and 20 it gives 200 * 20 / 80 = 50, and 50 is 20
        /// % of 250. Any other type returns 0.
        /// </summary>
        public static decimal Vk_Koop_Berechnen(int nKoopTyp, decimal nVKPreis, decimal nKoopProz)
        {
            decimal nReturn = 0;
            switch (nKoopTyp)
            {
                case 0: // Innerhalb nKoopProz = 100%
                    {

                        nReturn = nVKPreis * nKoopProz / 100;
                        // z.B. 200,- €  * 20 % = 40,- €
                        break;
                    }

                case 2: //Außerhalb
                    {
                        // At exactly 100 percent the divisor would be zero, so type 2 then returns
                        // 0.
                        if (nKoopProz != 100)
                            nReturn = nVKPreis * nKoopProz / (100 - nKoopProz);
                        // z.B. 200 € * 20 % / 80 = 50,- €
                        break;
                    }
            }
            return nReturn;
        }

        /// <summary> Berechtigungprüfung eines Lagers gegenüber Lagerangaben.</summary>
        public static bool LagerBerechtigungPruefen(string cLager, int nLagerManKey, bool lUserAktManLager = false)
        {
            bool lReturn;

            // An empty or null stock name always counts as permitted; no list is searched.
            if (string.IsNullOrEmpty(cLager))
            {
                lReturn = true;
            }
            else
            {
                lReturn = false;

                // The name is normalised once, so the comparison below ignores case and
                // surrounding spaces of the argument, but not spaces in the stored name.
                cLager = cLager.Trim().ToUpper();

                // Key 0 stands for the active client, so the stock must belong to that client.
                if (nLagerManKey == 0) nLagerManKey = ExeStart.DDman.nAktiverMandant;

                // The flag picks the list: true searches every stock, false only the user's
                // stocks. Both calls pass false.
                IEnumerable<ExeStart.Stock> noition = lUserAktManLager
                    ? ExeStart.DDlag.GetAlleLaeger(false)
                    : ExeStart.DDlag.GetAlleUserLaeger(false);

                foreach (ExeStart.Stock lg in noition)
                {
                    if (lg != null)
                    {
                        // A match needs both the same name and the same client number. The first
                        // match ends the search, and null entries are skipped.
                        if (lg.Bezeichnung.ToUpper() == cLager.ToUpper() && lg.MandantenNr == nLagerManKey)
                        {
                            lReturn = true;
                            break;
                        }
                    }
                }
            }

            return lReturn;
        }
    }

    /// <summary>
    /// Result of BelBez. ToString returns BelegName, so string conversion shows the full document
    /// name.
    /// </summary>
    public class BelegBezeichnung
    {
        public string BelegName { get; set; }
        public string BelegNameKurz { get; set; }
        public int BelegTypId { get; set; }
        /// <summary>
        /// Each of the three string flags holds one character taken from a settings string, or "0"
        /// when the type reads none.
        /// </summary>
        public string DruckBelegTypKz { get; set; }
        public bool SerienNrPruefen { get; set; }
        public string KurzUndLangForm { get; set; }
        public string OhneErweiterteBennenungKz { get; set; }
        public override string ToString()
        {
            return BelegName;
        }
    }
}
