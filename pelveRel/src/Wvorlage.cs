/*
 * Builds the fixed list of word-template kinds for one record number, one WvorArt per two-letter
 * code. The number is turned once into several SQL filter fragments: customer, supplier, article
 * and document filters, plus a mandant key taken from the Fimand XML in ExeStart.AppGlob. Each
 * entry gets the fragment matching its kind, together with a table or join expression, a field
 * name and data-source names such as DSMAIN or DSFINA. The list is rebuilt on every call, so each
 * entry's filter holds the current cNummer and ExeStart settings.
 */
using VFPToolkit;
using System.Collections.Generic;
using pelveRel;
using pelveRel.DorteRex;
using garraTro;
using static VFPToolkit.Strings;

namespace pelveRel
{
    /// <summary>
    /// Diser vlrowe EInteration beinhaltet alles um Wortvorlagen einlesen zu können
    /// </summary>
    internal static class Wvorlage
    {
    /// <param name="cNummer">Muss entsprechend aufbereitet sein denn es muss auch der Typ drin sein und die Feldbezeichnung ist wiederum ganz anders ! Wird in der anrufenden Methode aufbereitet !</param>
		internal static List<WvorArt> AWvorArtDef2(string cNummer)
		{
			// Shared by the customer-based entries VK, ZE, WM, VS, KD, IN, KK and HD; the number
			// goes through SqlFuncString.CharExp and the mandant key comes from ExeStart.DDman.
			string cbDef_KnrVorl = "kdnummer = " + SqlFuncString.CharExp(cNummer) + " and kdmankey = " + ExeStart.DDman.cKunden;
			// Shared by the supplier-based entries EK, ZA and LF.
			string cbDef_LnrVorl = "lfnummer = " + SqlFuncString.CharExp(cNummer) + " and lfmankey = " + ExeStart.DDman.cLief;
			// Used by AR, ET, LV, AG, LE and LG. With the 1-based VFP-style SubStr, a number
			// longer than two characters is matched as an article number from its second character
			// on, so "A123" gives "123". The type is compared with SubStr(cNummer, 1).
			string cbDef_ApoVorl = "aranummer = " + SqlFuncString.CharExp(cNummer.Length > 2? SubStr(cNummer, 2) : cNummer) + " and artyp = " + SqlFuncString.CharExp(SubStr(cNummer, 1)) + " and armankey =  " + ExeStart.DDman.cAel;
			// Both values are cut out of the Fimand XML string between their opening and closing
			// tags, and they are used only if both parse as integers.
			string cTmp = StrExtract(ExeStart.AppGlob.VfpDotNetXml_Fimand, "<_Fimand.FMVONMAN>", "</_Fimand.FMVONMAN>");
			string cFMMANKEY = StrExtract(ExeStart.AppGlob.VfpDotNetXml_Fimand, "<_Fimand.FMMANKEY>", "</_Fimand.FMMANKEY>");
			int nTmp = 0;
			// nTmp stays 0 unless both parse. When both parse, FMVONMAN wins if it is positive and
			// FMMANKEY is used otherwise: FMVONMAN 0 with FMMANKEY 5 gives 5, while FMVONMAN 3
			// gives 3. The result becomes the mandant key in the SK, FD and FK filters.
			if(int.TryParse(cTmp, out int nVon) && int.TryParse(cFMMANKEY, out int nAktiv))
            {
				nTmp = nVon>0? nVon : nAktiv;
            }
			// A number that parses as long is inserted unquoted and normalized by the parse, so
			// "007" becomes 7; anything else goes through CharExp. Only the DO entry uses this
			// value.
			string cDoIntNr = long.TryParse(cNummer, out long nDoIntNr) ? nDoIntNr.ToString() : SqlFuncString.CharExp(cNummer);
			// The first entry carries an empty code and empty strings apart from "xxx". For FM,
			// the text, the file-name part and the sixth argument depend on whether
			// ExeStart.DDdspath._ds_Projekt equals "DSFINA". FM and AD list two data sources. SK,
			// FD, FK, AD and, outside DSFINA, FM pass false where the other entries pass an
			// ExeStart.DDvbkenn value.
			return new List<WvorArt>
				{
					 new WvorArt(string.Empty, dnI18n.Properties.Resources._tcbwvohne, string.Empty, false, string.Empty, false, string.Empty, string.Empty, "xxx", string.Empty, string.Empty, string.Empty)
					 , new WvorArt("VK", dnI18n.Properties.Resources._twtbevk, "bevk", false, "KD", ExeStart.DDvbkenn._vb_vkab							 , "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen, "adname2", "DSMAIN", null, cbDef_KnrVorl, "N")
					 , new WvorArt("EK", dnI18n.Properties.Resources._twtbeek, "beek", false, "LF", ExeStart.DDvbkenn._vb_ekab							 , "lief WITH(NOLOCK) " + DDTabJoin.InnerJoin_Lief_Adressen,  "adname2", "DSMAIN", null, cbDef_LnrVorl, "N") ////Bestellungswortvorlagen
					 , new WvorArt("ZE", dnI18n.Properties.Resources._twtzaei, "zaei", false, "KD", ExeStart.DDvbkenn._vb_ekab							 , "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen, "adname2", "DSMAIN", null, cbDef_KnrVorl, "N")
					 , new WvorArt("ZA", dnI18n.Properties.Resources._twtzaau, "zaau", false, "LF", ExeStart.DDvbkenn._vb_beopza						 , "lief WITH(NOLOCK) " + DDTabJoin.InnerJoin_Lief_Adressen,  "adname2", "DSMAIN", null, cbDef_LnrVorl, "N")
					 , new WvorArt("WM", dnI18n.Properties.Resources._twtwemo, "wemo", false, "KD", ExeStart.DDvbkenn._vb_bewemo	//	 WM = Warenwirtschaftsmahnungen
																			                                                 , "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen, "adname2", "DSMAIN", null, cbDef_KnrVorl, "N")
					 , new WvorArt("VS", dnI18n.Properties.Resources._twtupsabw, "vsabwups", false, "KD", ExeStart.DDvbkenn._vb_bevsab						 , "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen, "adname2", "DSMAIN", null, cbDef_KnrVorl, "N")
					 , new WvorArt("KD", dnI18n.Properties.Resources._twtstkd, "stkd", false, "KD", ExeStart.DDvbkenn._vb_sdkun							 , "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen, "adname2", "DSMAIN", null, cbDef_KnrVorl, "N")
					 , new WvorArt("LF", dnI18n.Properties.Resources._twtstlf, "stlf", false, "LF", ExeStart.DDvbkenn._vb_sdlf							 , "lief WITH(NOLOCK) " + DDTabJoin.InnerJoin_Lief_Adressen,  "adname2", "DSMAIN", null, cbDef_LnrVorl, "N")
					 , new WvorArt("AR", dnI18n.Properties.Resources._twtstar, "star", true , "AR", ExeStart.DDvbkenn._vb_sdart							 , "ael", "arben", "DSMAIN", null, cbDef_ApoVorl, "C")
					 , new WvorArt("ET", dnI18n.Properties.Resources._twtstet, "stet", true , "ET", ExeStart.DDvbkenn._vb_sdet							 , "ael", "arben", "DSMAIN", null, cbDef_ApoVorl, "C")
					 , new WvorArt("LV", dnI18n.Properties.Resources._twtstlv, "stlv", true , "LV", ExeStart.DDvbkenn._vb_sdloh							 , "ael", "arben", "DSMAIN", null, cbDef_ApoVorl, "C")
					 , new WvorArt("AG", dnI18n.Properties.Resources._twtstgr, "stgr", true , "AG", ExeStart.DDvbkenn._vb_sdgrup							 , "ael", "arben", "DSMAIN", null, cbDef_ApoVorl, "C")
					 , new WvorArt("LE", dnI18n.Properties.Resources._twtstle, "stle", true , "LE", ExeStart.DDvbkenn._vb_sdloh							 , "ael", "arben", "DSMAIN", null, cbDef_ApoVorl, "C")
					 , new WvorArt("LG", dnI18n.Properties.Resources._twtstlg, "stlg", true , "LG", ExeStart.DDvbkenn._vb_sdlohgrup						 , "ael", "arben", "DSMAIN", null, cbDef_ApoVorl, "C")
					 , new WvorArt("DO", dnI18n.Properties.Resources._twtstdo, "stdo", true , "DO", ExeStart.DDvbkenn._vb_sddok								 , "dokument", "dokument", "DSMAIN", null, "dointnr = " + cDoIntNr + " and domankey = " + ExeStart.DDman.cAktiverMandant, "N")
					 , new WvorArt("IN", dnI18n.Properties.Resources._twtstin, "stin", true , "IN", ExeStart.DDvbkenn._vb_sdint							 , "inter WITH(NOLOCK) " + DDTabJoin.InnerJoin_Inter_Adressen, "adname2", "DSMAIN", null, cbDef_KnrVorl, "N")
					 , new WvorArt("WA", dnI18n.Properties.Resources._twtstwa, "stwa", true , "WA", ExeStart.DDvbkenn._vb_sdwaeh							 , "kowaeh", "koutext", "DSMAIN", null, "koukey = " + SqlFuncString.CharExp(cNummer), "C")

					 //Fimand Var
					 , new WvorArt("SK", dnI18n.Properties.Resources._twtfistsak, "fistsak", true , "SK", false												 , "fisak", "fsakbez", "DSMAIN", null, "fsakkey = " + SqlFuncString.CharExp(cNummer) + " and fsakmankey = " + SqlFuncString.CharExp(nTmp), "N")
					 , new WvorArt("FD", dnI18n.Properties.Resources._twtfistkd, "fistkd", true , "FD", false												 , "fikunden WITH(NOLOCK) INNER JOIN adressen  WITH(NOLOCK) ON kdadnummer = adnummer", "adname2", "DSFINA", null, "kdnummer = " + SqlFuncString.CharExp(cNummer) + " and kdmankey = " + SqlFuncString.CharExp(nTmp), "N")
					 , new WvorArt("FK", dnI18n.Properties.Resources._twtfistlf, "fistlf", true , "FK", false												 , "filief WITH(NOLOCK) INNER JOIN adressen WITH(NOLOCK) ON lief.lfadnummer = adressen.adnummer", "adname2", "DSFINA", null, "lfnummer = " + SqlFuncString.CharExp(cNummer) + " and lfmankey = " + SqlFuncString.CharExp(nTmp), "N")
					 , new WvorArt("FM", ExeStart.DDdspath._ds_Projekt == "DSFINA" ? dnI18n.Properties.Resources._twtstman : dnI18n.Properties.Resources._twtfistman
																			                                                 , ExeStart.DDdspath._ds_Projekt == "DSFINA" ? "stman": "fistman"				//Filname_vb
																			                                                 , true
																			                                                 , "FM"
																			                                                 , ExeStart.DDdspath._ds_Projekt == "DSFINA" ? ExeStart.DDvbkenn._vb_sdint: false
																			                                                 , "filief WITH(NOLOCK) INNER JOIN adressen WITH(NOLOCK) ON lief.lfadnummer = adressen.adnummer", "fimand WITH(NOLOCK) INNER JOIN adressen WITH(NOLOCK) on adnummer = fmadnummer", "DSFINA,DSMAIN", null, "fmmankey = " + SqlFuncString.CharExp(cNummer), "N")

					 , new WvorArt("AD", dnI18n.Properties.Resources._twtstadr, "stadr", true , "AD", false																, "adressen", "adname2", "DSFINA,DSMAIN", null, "adnummer = " + SqlFuncString.CharExp(cNummer), "N")
					 , new WvorArt("KK", dnI18n.Properties.Resources._twtbekk, "bekk", true , "KD", ExeStart.DDvbkenn._vb_bekasse							 , "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen, "adname2", "DSMAIN", null, cbDef_KnrVorl, "N") //Kasse //Bestellungswortschreiben
					 , new WvorArt("HD", dnI18n.Properties.Resources._twthdmain, "hdmain", false, "KD", ExeStart.DDvbkenn._vb_HdNeu							 , "kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen, "adname2", "DSMAIN", null, cbDef_KnrVorl, "N")
					};

		}

	}

}
