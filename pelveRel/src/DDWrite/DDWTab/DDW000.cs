using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using pelveRel.DDFactory;
using fenvoBex;
using dnI18n;
using zaldeTra;
using System.Runtime.CompilerServices;

namespace pelveRel.DDWrite.DDWTab {
	public class DDW000 : IDDWriteInit, IDDWrite
	{
		public const int _CascadingMessageId = 677;

		internal BfSqlWrite eTranIntern { get; set; } = new BfSqlWrite("oTran");
		public string ecDbTabName { get; set; } = "???";
		public bool elIsCascade { get; set; } = false;
		public string ecPrimKeyFeldName1 { get; set; } = ""; // nur Anzeige beim Delete-Konflikt
		// es wird bewusst nicht mit den PK Tab-Felddefinitionen gearbeitet,weil man die Felder als PK1 hinzufügen / löschen können sollte ...
		public string ecPrimKeyFeldName2 { get; set; } = "";
		public string ecPrimKeyFeldName3 { get; set; } = "";
		public string ecPrimKeyFeldName4 { get; set; } = "";
		public string ecPrimKeyFeldName5 { get; set; } = "";
		// bei HDC_EDOCS: und deshalb auch xxxact_doc und xxxact_link etc.
		// bei Edit: ecManKeyFeldName2 und enManKeyWert2 sind bei Edit: Förder-Werte ODER 0
		//           für die Abfragen auf Fremdkey-Konflikt beim Update oder Delete und den Fremdkey normal mit enManKeyWert ...
		public string ecManKeyFeldName { get; set; } = "";	// z.b. HDC_EDOCS für Tab-PK und
		public string ecManKeyFeldName2 { get; set; } = "";	// Tab-Fremdkeys
		public int enManKeyWert { get; set; } = -1;			// z.b. _ds_Projekt
		public int enManKeyWert2 { get; set; } = -1;
		public bool elZusatzFilterPflichtEingabe { get; set; } = false;
		//
		public string ecParamFilterWert { get; set; } = "";
		//
		public string ecZusatzFilterFeldName { get; set; } = "";	// z.B. wer_hausnummer
		public string ecZusatzFilterFeldWert { get; set; } = "";
		public string ecParamFilterWert2 { get; set; } = "";
		// für das Select der einen Textzeile z.B. am Anfang einer Maske - bei Dropdowns im Edittool auch noch für NICHT_EDITIERBAR
		public string ecGetNameFeld { get; set; } = "";
		public string ecGetNameFeldPlus { get; set; } = "";
		// für das Select der STANDARD Eingabe-Textzeile beim Insert (Edit, Imp, Neu)
		public string ecGetEingKeyFeld { get; set; } = "";
		//
		public DDtabFelderDef eFelder { get; set; } = new DDtabFelderDef(); // Alle Felder dieser Tab plus USER_NAME und USER_ZEIT
		//
		internal DDtabFeldListe eFremdKeys { get; set; } = new DDtabFeldListe(); // muss für alle Tabellen implementiert werden ...
		public DDtabToTabKeysListe eTabToTabKeys { get; set; } = new DDtabToTabKeysListe(); // muss NUR für alle MASTER-Tabellen implementiert werden ...
		//
		public string ecArbeitsFelder { get; set; } = "";
		//
		internal bool elExclusive { get; set; } = false;
		internal bool elExclusiveGesperrt { get; set; } = false;
		// sind die zu prüfenden Berechtigungen VOR dem Aufbau jeder Tabelle auf Nicht-Definiert setzen
		protected bool elBerNichtDefiniert { get; set; } = false;
		protected bool elBerEdit_Main { get; set; } = false;
		protected bool elBerEdit_Fina { get; set; } = false;

		public bool elBerEditVorhanden { get; set; } = false; // wird von oben aus gesetzt

		public bool elBerNurUpdate { get; set; } = false;   // Berechtigung für Edit vorhanden, da gibt es die Möglichkeit, dass es nur-Update-Tabellen gibt ...
		

		internal void fInit()   // wird von der Factory immer aufgerufen !  
		{
			// The import and form projects never get edit rights. elBerEdit_Fina is not looked at
			// here.
			if (ExeStart.DDdspath._ds_Projekt.In("DSIMPORT", "DSFORM"))
				elBerEditVorhanden = false;
			else if (elBerNichtDefiniert)
				elBerEditVorhanden = true;
			else if (ExeStart.DDdspath._ds_Projekt == "DSMAIN" && elBerEdit_Main)
				elBerEditVorhanden = true;




			// Every field definition takes this table's name, so ecDbTabName must be set before
			// fInit runs.
			foreach (DDfeldDef item in this.eFelder.Values)
				item.ecTabName = this.ecDbTabName;
		}

		/// <summary>
		/// These hiding members are errors at compile time, so calls written against DDW000 cannot
		/// bind to them by mistake.
		/// </summary>
		[Obsolete("nicht implementiert!", true)]
		public static new bool ReferenceEquals(object obj1, object obj2) { return false; }
		[Obsolete("nicht implementiert!", true)]
		public static new bool Equals(object obj1, object obj2) { return false; }
		[Obsolete("nicht implementiert!", true)]
		public new bool Equals(object obj) { return false; }
		[Obsolete("nicht implementiert!", true)]
		public new int GetHashCode() { return 0; }
		[Obsolete("nicht implementiert!", true)]
		public new string ToString() { return ""; }


		protected virtual void fRowKalkulieren(DataRow oRow)
		{
		}

		protected virtual void fTableKalkulieren(DataTable oTable)   // wird von JSON_TO_DATATABLE mit der simulierten fTableGet - ds_Show DSWeb-konform, muss aber HIER implementiert werden !!
		{
		}

		public virtual void fInitFilter(string cFilterWert = null, string cFilterWert2 = null)   // falls 0 Rows gefunden werden im Read mit dem Filter, wird neu gelesen ohne den Filter ...
		{
		}
 
		private DDretBool fBerechtigungPruefen()
		{
			DDretBool lRetBool = new DDretBool(true, "", "", 0);

			if (!elBerEditVorhanden)
			{
				lRetBool.elOk = false;
				lRetBool.ecMessage = mellaVio.Properties.Resources._t0181_keine_berechtigung_fuer_funktion ?? "";
				lRetBool.enMessageId = 181;
			}

			return lRetBool;
		}

		public virtual DDretBool fRowPruefen(DataRow oRow)
		{
			// alle Felder
			DDretBool lRetBool = DDfeldPruefen.fFelderPruefen(ecDbTabName, oRow, eFelder);

			//   Fremdkeys - alle Felder - nicht den Rückgabewert von "true" ueberschreiben !!!
			DDretBool lRetBool2 = DDfeldPruefen.fFelderReferenzenPruefen(ecDbTabName, oRow, eFelder);
			// Reference errors are added to the field errors. A reference result that is ok does
			// not overwrite a failure already in lRetBool.
			if (lRetBool2.elOk == false)
			{
				DDretPruefListe lPrListe = lRetBool2.fPruefListeGet();
				lRetBool.fPruefAdd(lPrListe);
			}


			// eventuelle Zusatz - Checks bei JEDER Tabelle
			// die sind bewusst Nicht-Static damit es immer die Speziallkeys der aktuellen Tab-Class sind
			if (lRetBool.elOk == true)
			{
				DDretPruefListe lList = fRowPruefenPlus(oRow);
				if (lList.Count > 0)
				{
					lRetBool.fPruefAdd(lList);
				}
			}


			// Errors left from an earlier check are cleared first, so a fixed field no longer
			// shows an error.
			oRow.ClearErrors();   // soll werden falls Darstellung als NEU NEU Insert ist ...

			if (lRetBool.elOk == false)
			{
				foreach (DDfehlerDef item in lRetBool.fPruefListeGet()) 
				{
					string lName = item.ecFeldKz;
					// Errors for fields that are not columns of the DataTable stay in the result
					// but are not attached to the row.
					if (oRow.Table.Columns.Contains(lName))
					{
						oRow.SetColumnError(lName, item.ecMessage);
					}
				}
			}

			return lRetBool;
		}

		protected virtual DDretPruefListe fRowPruefenPlus(DataRow oRow)
		{
			return new DDretPruefListe();
		}


		public virtual DDretBool fInsert(DataRow oRow)   // Query wird von ganz oben RETURNED
		{
			DDretBool lRetBool = fBerechtigungPruefen();

			//   FILTER-FELDER in den Datensatz einschreiben falls da noch was dazugehängt werden soll ...
			if (lRetBool.elOk)
			{
				// Filter values are written into the key fields before validation, so the checks
				// see the final key.
				fRow_SetFilterFeld(oRow);
				lRetBool = fRowPruefen(oRow);
			}

			if (lRetBool.elOk)
			{
				fRowKalkulieren(oRow);
				string lSql = DDsql.fFieldsToInsert(ecDbTabName, oRow, eFelder); //	Edit       z.B. Ausw_Kat_Keys
					
							
				//  dies ist sozusagen ein Work-Around for Identity-Primkeys ...
				string lIdentFieldName = eFelder.fGetIdentityFieldName();
				if (lIdentFieldName != "")
				{
					// For identity tables the generated key is written back into oRow, so the
					// caller can see it. A result of 0 or less is turned into an error result.
					DDretInt lRetInt = eTranIntern.fTranConnectInsertUndGetIdentityCommit(lSql, fInsertGetSqlPlus(oRow));
					if (lRetInt > 0)
						oRow[lIdentFieldName] = (int)lRetInt;
					else
						lRetBool = lRetInt.fErrToRetBool();
				}
				else
				{
					lSql += " " + fInsertGetSqlPlus(oRow);
					// Primary-key violations are not shown by the writer while this one statement
					// runs. The flag is reset afterwards so it does not affect other statements.
					eTranIntern.lFehlerPrimaryKeyNichtAnzeigen = true;
					lRetBool = eTranIntern.bTranConnExecCommit(lSql);
					eTranIntern.lFehlerPrimaryKeyNichtAnzeigen = false;
				}
			}

			return lRetBool;
		}

		protected virtual string fInsertGetSqlPlus(DataRow oRow)
		{
			return "";
		}

		public virtual DDretBool fUpdate(DDprimKey oPrimKeyAlt, DataRow oRow, bool  lCascadeExecute = false) //fUpdateIfPrimKeyChanged 
		{
			DDretBool lRetBool = new DDretBool(true, "", "", 0);
			DataTable dtTabValues = oRow.Table;
			DDprimKey lPrimKeyCascade = null;

			lRetBool = fBerechtigungPruefen();

			if (lRetBool.elOk == true)
			{
				lRetBool = this.fRowPruefen(oRow);
			}

			if (lRetBool.elOk == true)
			{
				// The new key taken from the row is compared with the old key. Only a changed key
				// needs the reference check.
				DDprimKey lPrimKeyNeu = fRowToPrimKey(oRow);
				bool lPrimKeysUnterschiedlich = lPrimKeyNeu.fEqual(oPrimKeyAlt) == false;
				if (lPrimKeysUnterschiedlich)
				{
					// feststellen ob Update möglich oder Cascade nötig !!
					DDretBool lRetBoolCasc = fIsUpdatePossible(oPrimKeyAlt, false, false);
					if (lRetBoolCasc.elOk == false)
					{
						// Without lCascadeExecute or with elIsCascade false, the conflict result
						// from fIsUpdatePossible is returned unchanged, so the caller gets message
						// 677 or 52 and the table names in ecZusatzText instead of a silent
						// cascade.
						if (!elIsCascade || !lCascadeExecute) 	//   dann JSON_ShowError mit den Cascade-infos immer ABFANGEN
							lRetBool = lRetBoolCasc;
						else
						{ 
						 // The cascade runs below together with the row update, in one
						 // transaction, so a failing row update leaves the references unchanged.
						 lPrimKeyCascade = lPrimKeyNeu;
						}
					}
				}
			}

			if (lRetBool.elOk == true)
			{
				fRowKalkulieren(oRow);
				// The WHERE clause uses the old key, so the row is found even when the update
				// changes its key.
				string lSql = DDsql.fFieldsToUpdate(oPrimKeyAlt, ecDbTabName, oRow, eFelder);
				lSql +=" " + fUpdateGetSqlPlus(oPrimKeyAlt, oRow);
				eTranIntern.lFehlerPrimaryKeyNichtAnzeigen = true;
				lRetBool = lPrimKeyCascade == null ? eTranIntern.bTranConnExecCommit(lSql) : fUpdateCascade(oPrimKeyAlt, lPrimKeyCascade, lSql);
				eTranIntern.lFehlerPrimaryKeyNichtAnzeigen = false;
			}

			return lRetBool;
		}

		//   Alle Update - SPECIALS sind ohne Cascding !!!
		//  bei den Lastfiles
		//   bei den Anlagen  (Status - jetzt APP - noch nicht kontrolliert)
		//   bei den Unterprotokollen ...
		// Alle anderen mit Inline-Update-Updates ECHTE TABs mit ODER OHNE CASCADING ...

		public virtual DDretBool fUpdateIfPrimKeyNotChanged(DataRow oRow) 
		{
			DDprimKey lPrimKey = fRowToPrimKey(oRow);
			return fUpdate(lPrimKey, oRow);
		}


		protected virtual string fUpdateGetSqlPlus(DDprimKey oPrimKeyAlt, DataRow oRow)
		{
			return "";
		}
		// einzelne DataTable updaten -- wird für die LOCKS für Kreuztabellen-Updates benötigt ...
		[Obsolete("Für Tabellen noch nicht implementiert!", true)]
		protected virtual string fUpdateGetSqlPlus(DDprimKey oPrimKeyAlt, DataTable oTabelle)
		{
			return "";
		}

		//	alle Deletes ohne Cascading ...
		//	alle SPECIALS
		public virtual DDretBool fDelete(DDprimKey oPrimKey)
		{
			DDretBool lRetBool = fBerechtigungPruefen();



			// The only effect is to set elExclusiveGesperrt once, and nothing else is locked here.
			if ( elExclusive && !elExclusiveGesperrt)
			{

				elExclusiveGesperrt = true;
			}

			if (lRetBool.elOk == true)
			{
				// A delete is refused with message 52 while any other table still references the
				// first key field.
				lRetBool = fIsUpdatePossible(oPrimKey, true);
			}

			if (lRetBool.elOk == true)
			{
				string lWhere = DDsql.fFieldsToWhere(eFelder, oPrimKey);
				string lSql = "DELETE FROM " + ecDbTabName + " WHERE " + lWhere;

				lRetBool = eTranIntern.bConnect();
				if (lRetBool.elOk == true)
				{
					// This repeats the condition already checked just above.
					if (lRetBool.elOk == true)
						lRetBool = eTranIntern.bTranBegin();
					if (lRetBool.elOk == true)
						lRetBool = eTranIntern.bLock(ecDbTabName, lWhere, oPrimKey, false, false);
					// falls eine Tab noch zusätzlich locken will z.B. ...
					if (lRetBool.elOk == true)
						lRetBool = fRelationsSperren(oPrimKey);
					if (lRetBool.elOk == true)
						lRetBool = eTranIntern.bSql(lSql, false);
					// falls eine Tab  relationen LÖSCHEN will
					if (lRetBool.elOk == true)
						lRetBool = fRelationsLoeschen(oPrimKey);

					if (lRetBool.elOk == true)
						eTranIntern.bTranCommit();
					else
						eTranIntern.bTranRollback();

					eTranIntern.bDisConnect();
				}
			}

			return lRetBool;
		}

		public DDretBool fDelete(dynamic cPrimKey)
		{
			// Only builds a one-field key from ecPrimKeyFeldName1, so it cannot be used for tables
			// with a composite key.
			DDprimKey lPrimKey = new DDprimKey(ecPrimKeyFeldName1, cPrimKey);   // es kann immer nur 1 PK aufgerufen werden ...
			return fDelete(lPrimKey);
		}

		protected virtual DDretBool fRelationsSperren(DDprimKey oPrimKey)
		{
			return new DDretBool(true, "", "", 0);
		}

		protected virtual DDretBool fRelationsLoeschen(DDprimKey oPrimKey)
		{
			return new DDretBool(true, "", "", 0);
		}


		/// <summary>
		/// Returns ok when no foreign keys are defined. With lAufrufAusUnitTest set, conflicts are
		/// found but not reported as errors.
		/// </summary>
		private DDretBool fIsUpdatePossible(DDprimKey oPrimKeyAlt, bool lAusDelete = false, bool lAufrufAusUnitTest = false)
		{
			DDretBool lRetBool = new DDretBool(true, "", "", 0);
			// erstmal jedesmal ein Update prüfen ... 
			if (eFremdKeys.Count > 0)
			{
				BfSqlRead lSqlSuch = new BfSqlRead("oSuch");
				lRetBool = lSqlSuch.bConnect();
				if (lRetBool.elOk)
				{
				// Only ecPrimKeyFeldName1 is checked against the referencing tables. The other key
				// fields play no part in the conflict search.
				string lWert = SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1]);

					string lTabKonflikt = "";
					for (int lIdx = 0; lIdx < eFremdKeys.Count; ++lIdx)
					{
						DDtabFeldPaar lFremdKey = eFremdKeys[lIdx];
					string lWhere = lFremdKey.ecFeldName + " = " + lWert;

						// The ManKey condition is only added when this table has a ManKey field
						// and enManKeyWert is above 0, and only for foreign-key entries that name
						// a ManKey column. Its value comes from the entry, not from enManKeyWert.
						if (ecManKeyFeldName != "" && enManKeyWert > 0)
						{
							if (lFremdKey.ecManKeyName != "")
							{
								lWhere += " AND " + lFremdKey.ecManKeyName + " = " + lFremdKey.enManKeyWert.ToString();
							}
						}

						// Here elOk true means a referencing row exists, so true marks a conflict
						// and is not a success.
						lRetBool = lSqlSuch.bSuchVorhanden(lFremdKey.ecTabName, lWhere);
						if (lRetBool.elOk)
						{
							lTabKonflikt += ", " + lFremdKey.ecTabName;
						}
						else if (lRetBool.enMessageId > 0)
							break;
					}
					// A lookup that failed with a message id ends the loop early and its result is
					// returned as it is, even if some conflict tables were already collected.
					if ( lRetBool.elOk == false && lRetBool.enMessageId > 0)
					{
						// lRetBool ist schon gesetzt
					}
					else if (lTabKonflikt != "" && !lAufrufAusUnitTest)
					{
						lRetBool.elOk = false;
						// Substring(2) drops the leading ", " so that conflicts in two tables read
						// as "tabA, tabB".
						lRetBool.ecZusatzText = lTabKonflikt.Substring(2);
						// Only an update can cascade. A delete always gets message 52, even on a
						// cascading table.
						if (elIsCascade && !lAusDelete)  //   bei Aufruf aus fDelete kann sowieso nicht Cascaded werden ...
						{ 
							lRetBool.ecMessage = dnI18n.Properties.Resources._t0677_eintrag_wird_verwendet_referenzen_aendern;
							lRetBool.enMessageId = _CascadingMessageId;
						}
						else
						{
							lRetBool.ecMessage = dnI18n.Properties.Resources._t0052_aendern_nicht_moeglich_eintrag_wird_verwendet;
							lRetBool.enMessageId = 52;
						}
				}
					else
					{
						// With no conflict the result is reset to ok, which clears the elOk=false
						// that the last lookup leaves when it finds nothing.
						lRetBool = new DDretBool(true, "", "", 0);
					}
				}
			}

			return lRetBool;
		}

		public virtual DDretBool fIfExistsUpdateElseInsert(DDprimKey oPrimKey, DataRow oRow)
		{
			DDretBool lRetBool = new DDretBool(true, "", "", 0);
			lRetBool = fRowPruefen(oRow);
			if (lRetBool.elOk == true)
			{
				fRowKalkulieren(oRow);
				string lWhere = DDsql.fFieldsToWhere(eFelder, oPrimKey);
				string lSqlUpdate = DDsql.fFieldsToUpdate(oPrimKey, ecDbTabName, oRow, eFelder);
				string lSqlInsert = DDsql.fFieldsToInsert(ecDbTabName, oRow, eFelder);

				// NOLOCK reads without shared locks, so a row inserted at the same moment may go
				// unseen and the insert may then hit the key.
				string lSql = "IF EXISTS ( SELECT * FROM " + ecDbTabName + " WITH(NOLOCK) WHERE " + lWhere + ") "
							+ lSqlUpdate + " ELSE " + lSqlInsert;
				lRetBool = eTranIntern.bTranConnExecCommit(lSql);
			}


			return lRetBool;
		}

		// einzelne DataTable updaten -- wird für die LOCKS für Kreuztabellen-Updates benötigt ...
		[Obsolete("Für Tabellen noch nicht implementiert!", true)]
		internal virtual DDretBool fIfExistsUpdateElseInsert(DDprimKey oPrimKey, DataTable oTabelle)
		{
			return fIfExistsUpdateElseInsert(oPrimKey, oTabelle.Rows[0]);
		}

		// *********  SQL - CREATE - INIT - HELP Functions  für Type-Of ... Tab mit Child-Tabs
		internal DDprimKey fRowToPrimKey(DataRow oRow)
		{
			return DDsql.fRowToPrimKey(ecDbTabName, oRow, eFelder);
		}

		// hmmh, wird von JSON benötigt - gestupst von jOSQL ...
		internal string fGetSql_InsertUpdateDelete(DataTable oTable)
		{
			string lSqlALL = "";

			// The statements are joined with no separator, so each one must end in a way that lets
			// the next one follow.
			foreach (DataRow dr in oTable.AsEnumerable())
			{
				DDprimKey lPrimKey = fRowToPrimKey(dr);

				// For a deleted row the key is read before the check, so fRowToPrimKey has to cope
				// with deleted rows.
				if (dr.RowState == DataRowState.Deleted)
				{
					lSqlALL += DDsql.fFieldsToDelete(ecDbTabName, lPrimKey, eFelder);
				}
				else if (dr.RowState == DataRowState.Added)
				{
					lSqlALL += DDsql.fFieldsToInsert(ecDbTabName, dr, eFelder);
				}
				else if (dr.RowState == DataRowState.Modified)
				{
					lSqlALL += DDsql.fFieldsToUpdate(lPrimKey, ecDbTabName, dr, eFelder);
				}
			}
			return lSqlALL;
		}

		// wird von Neu Brief und den CHILD - TABS verwendet, die einzeln updated werden
		internal string fGetSql_Update(DataRow oRow)
		{
			fRowKalkulieren(oRow);
			DDprimKey lPrimKey = fRowToPrimKey(oRow);
			string lSql = DDsql.fFieldsToUpdate(lPrimKey, ecDbTabName, oRow, eFelder);
			return lSql;
		}
		internal string fGetSql_Insert(DataRow oRow)
		{
			fRowKalkulieren(oRow);
			string lSql = DDsql.fFieldsToInsert(ecDbTabName, oRow, eFelder);
			return lSql;
		}
		private string fGetSql_Delete(DataRow oRow)
		{
			DDprimKey lPrimKey = fRowToPrimKey(oRow);
			string lSql = DDsql.fFieldsToDelete(ecDbTabName, lPrimKey, eFelder);
			return lSql;
		}

		private string fGetSql_IfExistsUpdateElseInsert(DataRow oRow)
		{
			DDprimKey lPrimKey = fRowToPrimKey(oRow);
			string lWhere = DDsql.fFieldsToWhere(eFelder, lPrimKey);
			string lSqlUpdate = fGetSql_Update(oRow);
			string lSqlInsert = fGetSql_Insert(oRow);
			string lSql = "IF EXISTS ( SELECT * FROM " + ecDbTabName + " WITH(NOLOCK) WHERE " + lWhere + ") \r\n" + lSqlUpdate + " \r\n ELSE \r\n" + lSqlInsert;
			return lSql;
		}


		internal virtual DDprimKey fRowToForKey_FromChildTabName(DataRow oRow, string cChildTabName)
		{
			DDprimKey lPrimKey = DDsql.fRowToForKey(oRow, this.eTabToTabKeys, cChildTabName);
			return lPrimKey;
		}

		private void fRow_SetPrimKey(DataRow oRow, DDprimKey oPrimKey)
		{
			// alle nur kopieren falls in DDprimKeys vorhanden !!
			foreach (KeyValuePair<string, DDfeldDef> item in this.eFelder)
			{
				string lKey = item.Key.ToLower();
				DDfeldDef lFeld = item.Value;
				// Identity key fields are skipped because the database assigns them. A key field
				// that is missing from oPrimKey keeps its value in the row.
				if (lFeld.enPkId > 0 && !lFeld.elIdent)
				{
					if (oPrimKey.ContainsKey(lKey))
						oRow[lKey] = oPrimKey[lKey];
				}
			} 
		}

		private void fRow_SetFilterFeld(DataRow oRow)
		{
			// alle nur kopieren falls in DDprimKeys vorhanden !!  NIE Identities !!
			foreach (KeyValuePair<string, DDfeldDef> item in this.eFelder)
			{
				string lKey = item.Key.ToLower();
				DDfeldDef lFeld = item.Value;
				// The filter value overwrites a key column only when that column already holds a
				// string, or an int and the value parses as an int. Columns holding DBNull or
				// other types are left unchanged.
				if (lFeld.enPkId > 0 && lFeld.elZusatzFilterPflicht && lFeld.ecZusatzFilterWert != "")   //  wir verwenden das (POST-) Argument Feld für den PK Filter !!
				{
					string lKeyFeldWert = lFeld.ecZusatzFilterWert;
					var lWertOri = oRow[lKey];
					if (lWertOri is string)
					{
						oRow[lKey] = lKeyFeldWert;
					}
					else if (lWertOri is int && int.TryParse(lKeyFeldWert, out int i))
					{
						oRow[lKey] = i;
					}

				}
			}
		}


		//    für das Update in den Tab-Tab-Tables per Update und new SQLCommand ...
		private static List<string> fUpdateSqlVorbereiten_ChildTable(DataTable oTable)
		{
			List<string> lCmdListe = new List<string>();
			if (oTable != null && oTable.Rows.Count > 0)
			{
				// The table must carry EXTPROP_DbTabName, and the writer it names is expected to
				// be a DDW000.
				string lDbTabName = oTable.ExtendedProperties["EXTPROP_DbTabName"].ToString();
				DDW000 lw000Child = (DDW000)DDFactoryWrite.CreateWrite(lDbTabName, "", "");
				foreach (DataRow dr in oTable.AsEnumerable())
				{
					string lSql = "";
					if (dr.RowState == DataRowState.Deleted)
					{
						lSql = lw000Child.fGetSql_Delete(dr);
					}
					else if (dr.RowState == DataRowState.Added)	// wird im TabToTab - Inline-Add nicht verwendet ...
					{
						lSql = lw000Child.fGetSql_Insert(dr);
					}
					else if (dr.RowState == DataRowState.Modified)	// wird im TabToTab - Inline-Add nicht verwendet ...
					{
						lSql = lw000Child.fGetSql_Update(dr);					
					}
					// Rows that are unchanged or detached produce no statement.
					if (lSql != "")
						lCmdListe.Add(lSql);
				}
			}

			return lCmdListe;
		}


		//   für die Tab-Tab-Tabellen den Fremdkey prüfen und per SQL-Command im Sql-Batch . Achtung, die können durchaus Updates haben ...
		internal static List<string> fUpdateSqlVorbereiten_ChildTable_WithSetPrimKey(DataRow oParentRow, DataTable oTable)
		{
			fSetPrimKeyInChildTab_FromParentTab_ForAddedRows(oParentRow, oTable);
			return fUpdateSqlVorbereiten_ChildTable(oTable);
		}

		internal static void fSetPrimKeyInChildTab_FromParentTab_ForAddedRows(DataRow oParentRow, DataTable oChildTab)
		{
			//   Fremdkeys ... jetzt lese ich die mit der Child-Tab aus der Parent Tab und kopiere in die Child Tab ...
			if (oChildTab != null && oChildTab.Rows.Count > 0)
			{
				DataTable lParentTab = oParentRow.Table;
				string lDbTabName = lParentTab.ExtendedProperties["EXTPROP_DbTabName"].ToString();
				DDW000 lw000Parent = (DDW000)DDFactoryWrite.CreateWrite(lDbTabName, "", "");

				string lDbTabChildName = oChildTab.ExtendedProperties["EXTPROP_DbTabName"].ToString();
				DDW000 lw000Child = (DDW000)DDFactoryWrite.CreateWrite(lDbTabChildName, "", "");
				// The foreign key comes from the parent's eTabToTabKeys entry for this child
				// table, so that entry has to exist on the parent.
				DDprimKey lFrmKey = lw000Parent.fRowToForKey_FromChildTabName(oParentRow, lDbTabChildName);

				foreach (DataRow drChild in oChildTab.AsEnumerable())
				{
					if (drChild.RowState == DataRowState.Added)
					{
						DDprimKey lChildPrimKey = lw000Child.fRowToPrimKey(drChild);	// Prim ist Leer bei InLine Add  ODER bei einem divergierenden PrimKey (Förder - Eintrag, der in Child über PK die Fnr hat, in Parent ISt halt der gelbe Eimer etc.)
						// Only added child rows with an incomplete key get the parent's foreign
						// key. A key that is already complete, even if it differs, is kept.
						if (lChildPrimKey.fNichtVoll())
						{
							lw000Child.fRow_SetPrimKey(drChild, lFrmKey);
						}
					}
				}
			}
		}

		//    Unit - Test Wrapper für fUpdateCascade...
		internal DDretBool fUnitTestCascade(DDprimKey oPrimKeyAlt, DDprimKey oPrimKeyNeu)
		{
			return fUpdateCascade(oPrimKeyAlt, oPrimKeyNeu);
		}

		/// <summary>
		/// Rewrites every foreign-key column that holds the old first key value to the new value,
		/// and runs cSqlUpdate (the row's own update) in the same transaction. It does nothing and
		/// returns ok when no foreign keys are defined.
		/// </summary>
		protected virtual DDretBool fUpdateCascade(DDprimKey oPrimKeyAlt, DDprimKey oPrimKeyNeu, string cSqlUpdate = "")
		{
			DDretBool lRetBool = new DDretBool(true, "", "", 0);

			if (eFremdKeys.Count > 0)
			{
				// das muss in einer Transaction laufen mit Deadlock-Prio für eine von beiden ....
				string lSql = "";
				// Only the first key field is passed on. A changed value in ecPrimKeyFeldName2..5
				// does not reach the referencing tables.
				string lAltWert = SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1]);
				string lNeuWert = SqlFuncString.CharExp(oPrimKeyNeu[ecPrimKeyFeldName1]);

				for (int lIdx = 0; lIdx < eFremdKeys.Count; ++lIdx)
				{
					DDtabFeldPaar lFrmKey = eFremdKeys[lIdx];
					// The statements are built first and run only after every referencing table
					// has been locked. That keeps all the key changes inside one transaction.
					string lUpdate = "UPDATE " + lFrmKey.ecTabName + " SET " + lFrmKey.ecFeldName + " = " + lNeuWert;  
					string lWhere = " WHERE " + lFrmKey.ecFeldName + " = " + lAltWert;	//  sollte analog zu allen anderen Tables ohne das letzte -  ODER  bei den Fremdkeytabellen sollten alle mit diesem Feldinhalt aktualisiert werden ...
					if (ecManKeyFeldName != "" && enManKeyWert > 0)
					{
						if (lFrmKey.ecManKeyName != "")
						{
							lWhere += " AND " + lFrmKey.ecManKeyName + " = " + lFrmKey.enManKeyWert.ToString();
						}
					}
					lUpdate += lWhere;

					lSql += lUpdate + "\r\n";
				}

				lRetBool = eTranIntern.bConnect();
				if (lRetBool.elOk)
					lRetBool = eTranIntern.bTranBegin();

				if (lRetBool.elOk)
				{
					for (int lIdx = 0; lIdx < eFremdKeys.Count; ++lIdx)
					{
						DDtabFeldPaar lFrmKey = eFremdKeys[lIdx];
					// The whole referencing table is locked ("1=1"), not just the matching rows.
					// The loop stops at the first lock that fails, and the rollback below undoes
					// the earlier ones.
					lRetBool = eTranIntern.bLock(lFrmKey.ecTabName, "1=1", oPrimKeyAlt, false, true);
						if (!lRetBool.elOk)
						{
							break;
						}
					}
				}

				if (lRetBool.elOk)
					lRetBool = eTranIntern.bSql(lSql + cSqlUpdate, false);

				if (lRetBool.elOk)
					lRetBool = eTranIntern.bTranCommit();
				else
					eTranIntern.bTranRollback();

				eTranIntern.bDisConnect();
			}
			return lRetBool;
		}

		//    Unit - Test Wrapper für die Fremdkey-Prüfung ...
		internal DDretBool fUnitTestFremdKeys(DDprimKey oPrimKeyAlt)
		{
			return fIsUpdatePossible(oPrimKeyAlt, false, true);
		}

		public DDtabFelderDef fGetFelderDef()
		{
			return eFelder;
		}

	}


}
