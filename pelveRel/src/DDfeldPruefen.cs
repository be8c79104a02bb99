/*
 * Checks the field values of DataRows against per-field definitions and collects one error entry
 * for each failing field. The row and table entry points read the database table name and the
 * field definitions from the table's ExtendedProperties and pass each defined column to
 * fFeldPruefenInPruefListe. That method reads the value according to its type, checks length or
 * range, then the comma-separated rule codes, then the input mask, and turns any message into a
 * localized error that includes the field caption. A separate path checks reference fields by
 * looking each value up in its referenced table. Results come back as a check list or wrapped in a
 * DDretBool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel {
internal class DDfeldPruefen
{
	#region Feldprüfungen

	private static DDretPruefListe FelderPruefenInPruefListe(string tabName, System.Data.DataTable tabelle, DDtabFelderDef felderDef,
															 string typUpdateInsert = "") {
		// Only the first row is checked; an empty table throws IndexOutOfRangeException.
		return FelderPruefenInPruefListe(tabName, tabelle.Rows[0], felderDef, typUpdateInsert);
	}

	private static DDretPruefListe FelderPruefenInPruefListe(string tabName, System.Data.DataRow row, DDtabFelderDef felderDef,
															 string typUpdateInsert = "") {
		var pruefListe = new DDretPruefListe();

		foreach (System.Data.DataColumn feldRow in row.Table.Columns) {
			if (felderDef.ContainsKey(feldRow)) {
				// Definitions are looked up by lower-case column name.
				var feldName = feldRow.ColumnName.ToLower();
				var feldDef = felderDef[feldName];

				var fehlerDef = fFeldPruefenInPruefListe(tabName, row, feldName, feldDef, typUpdateInsert);
				if (!string.IsNullOrWhiteSpace(fehlerDef.ecMessage))
					pruefListe.Add(fehlerDef);
				else if (feldDef.ePruefKz == "ZEIT")
					row[feldName] = row[feldName].ToString().Replace(':', '\0');
			} //if ContainsKey
		} //for

		return pruefListe;
	}

	internal static DDretPruefListe fFelderPruefenInPruefListe(System.Data.DataRow oRow, string cTypUpdateInsert = "") {
		// The table must carry EXTPROP_DbTabName and EXTPROP_FelderDef in its ExtendedProperties
		// for these lookups.
		var tabName = oRow.Table.ExtendedProperties["EXTPROP_DbTabName"].ToString();
		var felderDef = (DDtabFelderDef)oRow.Table.ExtendedProperties["EXTPROP_FelderDef"];

		return FelderPruefenInPruefListe(tabName, oRow, felderDef, cTypUpdateInsert);
	}

	internal static DDretPruefListe fFelderPruefenInPruefListe(System.Data.DataTable oTable, string cTypUpdateInsert = "") {
		var pruefListe = new DDretPruefListe();
		var tabName = oTable.ExtendedProperties["EXTPROP_DbTabName"].ToString();
		var felderDef = (DDtabFelderDef)oTable.ExtendedProperties["EXTPROP_FelderDef"];

		foreach (System.Data.DataRow row in oTable.AsEnumerable()) {
			// Only added or modified rows are checked; unchanged and deleted rows are skipped.
			if (row.RowState == System.Data.DataRowState.Added || row.RowState == System.Data.DataRowState.Modified) {
				var oPruefListe = FelderPruefenInPruefListe(tabName, row, felderDef, cTypUpdateInsert);
				if (!oPruefListe) {
					pruefListe.AddRange(oPruefListe);
				}
			}
		} //foreach

		return pruefListe;
	}

	private static DDfehlerDef fFeldPruefenInPruefListe(string tabName, System.Data.DataRow row, string feldName, DDfeldDef feldDef, string typUpdateInsert = "") {
		var fehler = new DDfehlerDef();
		var feldWert = row[feldName.ToLowerInvariant()];

		// Identity, defaulted, filter-bound and exempt fields are never checked. Fields with
		// elPruefInsertDeaukt are skipped for INSERT and for FLEX_FROMROW on added rows, and are
		// checked in every other case.
		if (!feldDef.elIdent && !feldDef.elDefault &&
			(!feldDef.elPruefInsertDeaukt || (typUpdateInsert != "INSERT" && !(typUpdateInsert == "FLEX_FROMROW" && row.RowState == System.Data.DataRowState.Added))) &&
			feldDef.ecZusatzFilterWert == "" &&
			!feldDef.elNichtPruefen)
		{
			var message = "";
			var text_x = "";
			decimal viTMPValue = 0;

			//--- erst mal Werte dem Typ entsprechend besorgen
			switch (feldDef.ecTyp) {
				case "M":
				case "C":
					// A non-string value such as DBNull fails the cast and leaves the text empty,
					// so a rule like NE then reports the field as empty.
					if (feldWert != null) {
						try {
							text_x = ((string)feldWert).TrimEnd(' ');
						}
						catch {
						}
					}

					break;
				case "I":
				case "N":
					// A value that does not parse, or a blank string, leaves 0; decimal.TryParse
					// uses the current culture here.
					if (!(feldWert is string) || !string.IsNullOrWhiteSpace(feldWert as string))
						decimal.TryParse(feldWert.ToString(), out viTMPValue);
					break;
				case "D":
					break;
				case "T":
					break;
			}

			//--- Länge, bzw. Wertebereich
			switch (feldDef.ecTyp) {
				case "M":
				case "C":
					// A length of 0 means no limit; with enLen 10, an 11-character text fails.
					if (feldDef.enLen > 0 && text_x.Length > feldDef.enLen)
						message = $"{dnI18n.Properties.Resources._tsg_2320} > {feldDef.enLen}";
					break;
				case "I":
				case "N":
					// Limits of 0 or below are not enforced: enIntMax 99 with a value of 120 gives
					// "> 99", and a negative minimum never applies.
					if (feldDef.enIntMax > 0 && viTMPValue > feldDef.enIntMax)
						message = $"> {feldDef.enIntMax}";
					else if (feldDef.enIntMin > 0 && viTMPValue < feldDef.enIntMin)
						message = "< " + feldDef.enIntMin;
					break;
			}

			// Rule codes run only if the length and range checks passed. Every code is checked
			// without stopping, so when several fail, the message of the last failing code is
			// kept.
			if (message == "" && feldDef.ePruefKz != "") {
				foreach (var ePruefKzTeilChange in feldDef.ePruefKz.Split(',')) // Schleife über alle durch Komma getrennten Prüfregeln
				{
					if (ePruefKzTeilChange != null) {
						// Codes are trimmed and upper-cased, so " ne" matches NE; this also
						// upper-cases the text of an EVAL formula.
						var ePruefKzTeilCHANGE = ePruefKzTeilChange
							.Trim(' ')
							.ToUpperInvariant();

						switch (feldDef.ecTyp) {
							case "M":
							case "C":
								if (ePruefKzTeilCHANGE == "NE") {
									if (string.IsNullOrEmpty(text_x))
										message = dnI18n.Properties.Resources._tsg_3416;
								}
								else if (ePruefKzTeilCHANGE == "NUM") {
									// Empty text passes NUM, because All returns true for an empty
									// sequence.
									if (!text_x.All(char.IsDigit))
										message = dnI18n.Properties.Resources._tsg_2732;
								}
								else if (ePruefKzTeilCHANGE == "ZEIT") {
									// Empty text passes; a five-character value is accepted as
									// HH:MM without further checks, and any length other than four
									// or five is rejected.
									if (text_x.Length > 0) {
										if (text_x.Length == 5) // HH:MM
										{
										}
										else if (text_x.Length != 4) {
											message = "Wert ist keine Uhrzeit";
										}
										else {
											// Four characters are formatted through AddColonToTime
											// and parsed as a time on a fixed date; a parse error
											// flags the value.
											try {
												var dummy = DateTime.Parse("2011-01-01T" +
																		   text_x.Truncate(4).AddColonToTime());
											}
											catch (Exception) {
												message = "Wert ist keine Uhrzeit";
											}
										}
									}
								}
								else if (ePruefKzTeilCHANGE == "FILE") {
									// Checks the file system of the machine running this code;
									// empty text passes.
									if (text_x.Length > 0)
										if (!System.IO.File.Exists(text_x))
											message = dnI18n.Properties.Resources._t0503_datei_nicht_vorhanden;
								}
								else if (ePruefKzTeilCHANGE == "PATH") {
									if (text_x.Length > 0)
										if (!System.IO.Directory.Exists(text_x))
											message = dnI18n.Properties.Resources._tsg_2324;
								}
								else if (ePruefKzTeilCHANGE == "BASE64") {
									// Empty text decodes to zero bytes and therefore passes.
									try {
										byte[] data = Convert.FromBase64String(text_x);
									}
									catch (Exception) {
										message = "Wert ist nicht base64-kodiert";
									}
								}
								//Evaluate
								else if (ePruefKzTeilCHANGE.StartsWith("EVAL:")) {
									// After the five-character prefix, each ? is replaced by the
									// text; only a failing evaluation is reported, and the
									// computed result itself is not checked.
									var cDdRuleUseForEvaluateOne = ePruefKzTeilCHANGE.Substring(5);
									var cDdRuleUseForEvaluateTwo = cDdRuleUseForEvaluateOne.Replace("?", text_x);
									try {
										var dummy = cDdRuleUseForEvaluateTwo.Compute();
									}
									catch (Exception) {
										message = $"Formel {cDdRuleUseForEvaluateTwo} kann nicht evaluiert werden";
									}
								}
								else if (ePruefKzTeilCHANGE == "STRLIST") {
									// The comparison is exact, with no trimming.
									if (feldDef.eStrList == null)
										message = "Liste wurde nicht definiert";
									else if (!feldDef.eStrList.Contains(text_x))
										message = $"Wert {text_x} ist nicht aus der Liste";
								}
								else if (ePruefKzTeilCHANGE == "LIST" && feldDef.eInListStringArray.Length > 0)
								{
									// Trailing blanks are ignored on both sides, so "AB  " matches
									// "AB"; with an empty eInListStringArray, LIST is reported as
									// not allowed instead.
									var trimmedValue = text_x.TrimEnd();
									if (!feldDef.eInListStringArray.Any(x => x.TrimEnd() == trimmedValue))
										message = $"Wert {text_x.TrimEnd()} ist nicht aus der Liste";
								}
								else
									message = "Prüfkennzeichen ist nicht erlaubt: " + ePruefKzTeilCHANGE;
								break;
							case "I":
							case "N":
								if (ePruefKzTeilCHANGE == "G0") // viTMPValue > 0
								{
									// Numeric codes compare the parsed value, so unparsable input
									// is judged as 0; G0, for example, then fails.
									if (viTMPValue <= 0)
										message = "> 0";
								}
								else if (ePruefKzTeilCHANGE == "GG0") // viTMPValue >= 0
								{
									if (viTMPValue < 0)
										message = ">= 0";
								}
								else if (ePruefKzTeilCHANGE == "E0") // viTMPValue = 0
								{
									if (viTMPValue != 0)
										message = "= 0";
								}
								else if (ePruefKzTeilCHANGE == "K0") // viTMPValue < 0
								{
									if (viTMPValue >= 0)
										message = "< 0";
								}
								else if (ePruefKzTeilCHANGE == "KG0") // viTMPValue <= 0
								{
									if (viTMPValue > 0)
										message = "<= 0";
								}
								else if (ePruefKzTeilCHANGE == "NE") // viTMPValue <> 0
								{
									if (viTMPValue == 0)
										message = "<> 0";
								}
								else if (ePruefKzTeilCHANGE == "BIT") // viTMPValue = 0 or 1
								{
									if (!(viTMPValue == 0 || viTMPValue == 1))
										message = "<> {0, 1}";
								}
								else if (ePruefKzTeilCHANGE == "COLOR") // viTMPValue = 0 or [255*256*256+255*256+255]
								{
									// 16777215 is 255*65536+255*256+255, the largest 24-bit RGB
									// value.
									if (viTMPValue < 0 || viTMPValue > 16777215)
										message = $"<> COLOR";
								}
								else if (ePruefKzTeilCHANGE.StartsWith("EVAL:")) {
									var cDdRuleUseForEvaluateOne = ePruefKzTeilCHANGE.Substring(5);
									// The value is inserted with the invariant culture, so 12.5
									// becomes "12.5" and the formula always sees a dot as the
									// decimal separator.
									var cDdRuleUseForEvaluateTwo = cDdRuleUseForEvaluateOne.Replace("?", viTMPValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
									try {
										var dummy = cDdRuleUseForEvaluateTwo.Compute();
									}
									catch (Exception) {
										message = $"Formel {cDdRuleUseForEvaluateTwo} kann nicht evaluiert werden";
									}
								}
								else if (ePruefKzTeilCHANGE == "LIST") {
								}
								else
									message = "Prüfkennzeichen ist nicht erlaubt: " + ePruefKzTeilCHANGE;
								break;
							case "D":
							case "T":
								if (ePruefKzTeilCHANGE == "NE") {
									// Date and time fields only support NE; any other code is
									// reported as not allowed.
									if (zaldeTra.Services.ValueService.IsValueEmpty(feldWert))
										message = "<> ''";
								}
								else
									message = "Prüfkennzeichen ist nicht erlaubt: " + ePruefKzTeilCHANGE;
								break;
						} //switch ecTyp
					}
				} //foreach
			}

			// InputMask-Prüfung
			if (string.IsNullOrWhiteSpace(message) && feldDef.ecInputMask != "")
			{
				// The mask is checked only when no earlier message exists.
				var cInputMask = feldDef.ecInputMask;
				switch (feldDef.ecTyp) {
					case "C":
						// Only the UPPER mask on C fields is checked; other masks and M fields
						// pass.
						if (cInputMask == "UPPER")
							if (text_x.ToUpper() != text_x)
								message = dnI18n.Properties.Resources._tsg_1768 + ": " + cInputMask;
						break;
					case "I":
					case "N":
						// A zero value skips the mask check. The mask is the maximum, and the
						// minimum is the mask without its first character, negated: "999" gives
						// 999 and -99. A mask that is not a number makes decimal.Parse throw.
						if (viTMPValue != 0) {
							var maxValue = decimal.Parse(cInputMask, System.Globalization.CultureInfo.InvariantCulture
																	.NumberFormat);
							var minValue = -(decimal.Parse(cInputMask.Substring(1),
														   System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
							if (viTMPValue > 0) {
								if (viTMPValue > maxValue)
									message = string.Format("{0} > {1}", dnI18n.Properties.Resources._tsg_2320, maxValue);
							}
							else if (viTMPValue < 0) {
								if (viTMPValue < minValue)
									message = string.Format("{0} < {1}", dnI18n.Properties.Resources._tsg_2320, minValue);
							}
						}

						break;
				}
			} //if

			if (!string.IsNullOrWhiteSpace(message)) {
				// The caption is looked up for the checked table, and the short message is also
				// kept on the error entry.
				var feldCaption = dnI18n.DDCap.fTsgInSprache(tabName, feldName);
				var fehlerText = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + " " + feldCaption + " (" + message +
								 ")";
				// Every field error uses number 10.
				var fehlerNr = 10;
				fehler = new DDfehlerDef(feldName, fehlerText, message, fehlerNr);
			} //if message

		} //if Felddefinition

		// When there is no problem, the returned entry is a default DDfehlerDef, which callers
		// recognize by its empty message.
		return fehler;
	}

	private static DDretBool fFelderPruefen(string cTabName, System.Data.DataTable oTabelle, DDtabFelderDef oFelderDef,
											string cTypUpdateInsert = "") {
		var loRet = FelderPruefenInPruefListe(cTabName, oTabelle, oFelderDef, cTypUpdateInsert);
		var ret = new DDretBool(false);
		ret.fPruefListeSet(loRet);
		return ret;
	}

	internal static DDretBool fFelderPruefen(string cTabName, System.Data.DataRow oRow, DDtabFelderDef oFelderDef,
											 string cTypUpdateInsert = "") {
		var loRet = FelderPruefenInPruefListe(cTabName, oRow, oFelderDef, cTypUpdateInsert);
		var ret = new DDretBool(false);
		ret.fPruefListeSet(loRet);
		return ret;
	}

	internal static DDretBool fFeldPruefen(string cTabName, System.Data.DataRow oRow, string cFeldName,
										   DDfeldDef oFeldDef, string cTypUpdateInsert = "") {
		// Starts as success; a failing field attaches a new check list that holds only that entry.
		var loRet = new DDretBool(true);
		var loFehlerDef = fFeldPruefenInPruefListe(cTabName, oRow, cFeldName, oFeldDef, cTypUpdateInsert);
		if (loFehlerDef.ecMessage != "") {
			var oPruefListe = new DDretPruefListe();
			loRet.fPruefListeSet(oPruefListe);
			loRet.fPruefAdd(loFehlerDef);
		}

		return loRet;
	}

	/// <summary>
	///		damit konfigurierbare mehrfache Referenzen zur Prüfung angeliefert werden
	/// </summary>
	private static DDretPruefListe fFelderReferenzenPruefenInPruefListe(string cTabName, System.Data.DataRow oRow,
																		DDtabFelderDef oFelderDef) {
		var pruefListe = new DDretPruefListe();

		var anzahlCols = oRow.Table.Columns.Count;
		for (var feldIdx = 0; feldIdx < anzahlCols; feldIdx++) {
			var xValue = oRow[feldIdx];
			// Empty values are skipped, so unset reference fields pass.
			if (!zaldeTra.Services.ValueService.IsValueEmpty(xValue)) {
				var feldName = oRow.Table.Columns[feldIdx].ColumnName.ToLower();
				if (oFelderDef.ContainsKey(feldName)) {
					var oFeldDef = oFelderDef[feldName];

					if (oFeldDef.ecRefTabName != "") {
						if (oFeldDef.elIsMulti) {
							// Multi-value fields are split on ';', so "A;B" checks A and B
							// separately and can add one entry for each bad part.
							var wertArr = (xValue?.ToString() ?? string.Empty).Split(";".ToCharArray());
							foreach (var wert in wertArr) {
								var fehlerDef =
									fFeldReferenzPruefenInPruefListe(oFeldDef.ecRefTabName, feldName, wert);
								if (fehlerDef.ecMessage != "") {
									pruefListe.Add(fehlerDef);
								}
							}
						}
						else {
							var fehlerDef =
								fFeldReferenzPruefenInPruefListe(oFeldDef.ecRefTabName, feldName, xValue);

							if (fehlerDef.ecMessage != "") {
								pruefListe.Add(fehlerDef);
							}
						} //if elIsMulti / else
					} //if ecRefTabName not Empty
				} //if ContainsKey
			}
		}

		return pruefListe;
	}

	private static DDretPruefListe fFelderReferenzenPruefenInPruefListe(string cTabName, System.Data.DataTable oTabelle,
																		DDtabFelderDef oFelderDef) {
		// Only the first row is checked.
		var oRow = oTabelle.Rows[0];
		return fFelderReferenzenPruefenInPruefListe(cTabName, oRow, oFelderDef);
	}

	private static DDretPruefListe fFelderReferenzenPruefenInPruefListe(System.Data.DataRow oRow) {
		var tabName = oRow.Table.ExtendedProperties["EXTPROP_DbTabName"].ToString();
		var felderDef = (DDtabFelderDef)oRow.Table.ExtendedProperties["EXTPROP_FelderDef"];

		return fFelderReferenzenPruefenInPruefListe(tabName, oRow, felderDef);
	}

	private static DDfehlerDef fFeldReferenzPruefenInPruefListe(string cRefTabName, string cFeldName, object xValue) {
		var oFehlerDef = new DDfehlerDef();

		// The referenced table's reader comes from the factory, and its key fields together with
		// the value form the lookup key.
		var oDd = (pelveRel.DorteRex.DDRTab.DDR000)pelveRel.DDFactory.DDFactoryRead.CreateRead(cRefTabName, "");
		var eOncicFieldKey = new DDprimKey(oDd.eFelder, xValue);

		var xret = oDd.fGetName(eOncicFieldKey);
		// A failed lookup or an empty name counts as an invalid reference; the entry carries no
		// short message.
		if (!xret.elOk || string.IsNullOrEmpty(xret)) {
			var feldName = dnI18n.DDCap.fTsgInSprache(cRefTabName, cFeldName);
			var fehlerText = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + " " + feldName;
			var fehlerNr = 10;
			oFehlerDef = new DDfehlerDef(cFeldName, fehlerText, "", fehlerNr);
		}

		return oFehlerDef;
	}

	private static DDretBool fFelderReferenzenPruefen(string cTabName, System.Data.DataTable oTabelle,
													  DDtabFelderDef oFelderDef) {
		var loRet = fFelderReferenzenPruefenInPruefListe(cTabName, oTabelle, oFelderDef);
		var ret = new DDretBool(false);
		ret.fPruefListeSet(loRet);
		return ret;
	}

	internal static DDretBool fFelderReferenzenPruefen(string cTabName, System.Data.DataRow oRow,
													   DDtabFelderDef oFelderDef) {
		var loRet = fFelderReferenzenPruefenInPruefListe(cTabName, oRow, oFelderDef);
		var ret = new DDretBool(false);
		ret.fPruefListeSet(loRet);
		return ret;
	}

	#endregion
}
}
