/*
 * Shows open purchase order positions in a filterable grid, optionally limited to one supplier,
 * and lets the user edit their delivery date and date type, toggle a reminder block, send
 * reminders, print and delete. Init builds the lookup fields, columns, detail panel and buttons,
 * and wires the table-loaded hook so that every lookup edit rebuilds the view's RowFilter in
 * Get_Lookup_Filter. Editing runs EditMode (mark a row, reread it, work on a detached copy), then
 * SaveCommand_Execute or CancelCommand_Execute. Data access goes through FreeSelect with
 * single-letter or keyword modes, and its result is checked before the in-memory table is changed.
 */
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using zaldeTra;
using dnView.Factories;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using LiveCharts;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml;
using ControlModel = solvaFen.Models.ControlModel;
// ReSharper disable InconsistentNaming
using static pelveRel.Extensions;
// ReSharper disable UnusedMember.Local
#pragma warning disable 649


namespace dnView.ViewModels.Freeforms
{
	// ReSharper disable once InconsistentNaming
	internal class InekgsbpViewModel : BaseFreeFormViewModel
	{
		/// <summary>
		/// Two captions that the first lookup field cycles through when its caption is clicked; the
		/// current caption also picks the column Get_Lookup_Filter filters on.
		/// </summary>
		private readonly List<string> _captionList = new List<string>
		{
			Resources._tsg_1816,
			Resources._tsg_12
		};

		/// <summary>
		/// Set once in Init; true when either of the two date-change info settings is active. Save
		/// then collects changed positions, and cancel outside edit mode sends the consolidated
		/// info.
		/// </summary>
		private bool _lInfoUeberTerminAenderung;
		/// <summary>
		/// Result of the last LockSelectedRows call; EditMode stops on false and
		/// SaveCommand_Execute does nothing until it is true.
		/// </summary>
		private bool _lOk;
		/// <summary>
		/// Info rows for the date change, rebuilt on each save while date-change info is active.
		/// </summary>
		private DataTable _curPos;
		/// <summary>
		/// Holds the one-row copy that EditMode edits, so grid rows are untouched until the save
		/// copies values back.
		/// </summary>
		private DataTable _cloneTabel;
		/// <summary>
		/// First table read from the XML in parameter 5; stays null when that parameter is blank.
		/// </summary>
		private DataTable _dtTermInfo;

		/// <summary>
		/// Builds the whole screen from the call parameters and must run before any command, since
		/// the commands rely on Table, FreeSelect and the lookup controls set here.
		/// </summary>
		public override void Init(object parameter)
		{
			Window.Id = "Inekgsbp";
			Window.Title = Resources._twtekgsbp; // - Bestellpositionen offen
			Window.TableAlignment = AlignmentCode.Vertical;
			Window.IsDetailVerticalScrollBarEnabled = false;
			CanDirectlyLookUp = true;
			// The first parameter is a supplier number; zero means all suppliers, and it also
			// becomes the table's FilterValue used by the reminder button.
			var lp1 = ParameterService.GetFirstValueFromParamAsInt(parameter);
			if (lp1 != 0)
			{
				// ReSharper disable once StringLiteralTypo
				Window.Id += "LiefNr";
				// With a supplier the title gets its name appended, and the Id suffix differs from
				// the all-suppliers variant, which Table.Id then inherits.
				Window.Title = $"{Window.Title} - {DDFactoryRead.CreateRead("lief").fGetNamePlus(lp1)}";
			}
			else
			{
				Window.Id += "_Ohne";
			}

			// 2. Freeselect
			// ==========================
			FreeSelect = DDFactoryFree.Create("inekgsbp");

			// An optional second parameter is appended to the title as extra text.
			var lp = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
			if (!string.IsNullOrWhiteSpace(lp))
			{
				Window.Title = Window.Title + @" - " + lp;
			}

			// 4. Lookups
			// ===================
			LookupControls = new List<ControlModel>
			{
				// linke Spalte
				#region new ControlModel..., labeled "PANEL 1"

				new ControlModel
				{
					// Panel1 with its first control is reached by index
					// (LookupControls[0].Controls[0]) in the load hook and the filter, so it must
					// stay the first entry.
					Id = "Panel1",
					Type = ControlTypeCode.Panel,
					Controls = new List<ControlModel>
					{
						new ControlModel
						{
							// Numeric field whose caption switches between the two _captionList
							// entries; the filter compares this value against areink or lbbeakz
							// depending on the caption.
							Id = "tarEink",
							Type = ControlTypeCode.Numeric,
							Caption = Resources._tsg_1816, // Einkäufer
							ControlGroup = "tabbea"
						}
					}
				},

				#endregion

				new ControlModel
					{
						Id = "tAel",
						Type = ControlTypeCode.Checkbox,
						Caption = Resources._tcbprnr, // Nur Autoersatzlieferanten anzeigen
						ControlGroup = "ael"
					},
				new ControlModel
				{
					Id = "tlptermart",
					Type = ControlTypeCode.Text,
					Caption = Resources._tsg_85, // Terminart
					ControlGroup = "tabTerm"
				},

				// Allgemeine Kategorien
				#region new ControlModel..., labeled "tkat1"

				new ControlModel
					{
						Id = "tkat1",
						Caption = Resources._tsg_37 + " 1",
						ControlGroup = "tabkatar",
						Column = 1
					},

				#endregion


				#region new ControlModel..., labeled "tkat2"

					new ControlModel
					{
						Id = "tkat2",
						Caption = Resources._tsg_37 + " 2",
						ControlGroup = "tabkatael",
						Column = 1
					},

				#endregion

					#region new ControlModel..., labeled "tkat3"

					new ControlModel
					{
						Id = "tkat3",
						Caption = Resources._tsg_37 + " 3",
						ControlGroup = "tabkatael3",
						Column = 1
					},

				#endregion

				new ControlModel
				{
					Id = "tBelNr",
					Type = ControlTypeCode.Numeric,
					Caption = Resources._tsg_240, // Ihre Bestellnr.
					Column = 2
				}
			};
			// 5. Tabelle
			// ============
			Table = new TableModel
			{
				Id = Window.Id,
				SelectionColumnName = "xselect",
				Columns = new List<TableColumnModel>
				{
					new TableColumnModel(columnName: "lpbelnr"),
					new TableColumnModel(columnName: "lpposalt"),
					new TableColumnModel(columnName: "lptermin"),
					new TableColumnModel(columnName: "lptermart"),
				},
				FilterValue = lp1.ToString()
			};

			// Without a supplier the grid needs the supplier number and name columns, placed right
			// after the four base columns and before moreColumns.
			if (lp1 == 0)
			{
				((List<TableColumnModel>)Table.Columns).AddRange( new List<TableColumnModel>
				{
					#region Column "lbliefnr"
					new TableColumnModel
					{
						ColumnName = "lbliefnr"
					},
					#endregion
					#region Column "adname2"
					new TableColumnModel
					{
						ColumnName = "adname2"
					}
					#endregion
				} );
			}

			// data table columns
			var dataTableColumns = (List<TableColumnModel>)Table.Columns;
			// more columns
			var moreColumns = new List<TableColumnModel>
			{
				#region new TableColumnModel(...)
				new TableColumnModel
				{
					// Computed columns with the x prefix are read by the styles, EditBindings and
					// save code below, so the data behind the grid must supply them.
					ColumnName = "xArtypAranummer"
				},
				new TableColumnModel
				{
					ColumnName = "xArben"
				},
				#endregion
				#region Column "lpgrund"
				new TableColumnModel
				{
					ColumnName = "lpgrund"
				},
			};
				#endregion
				#region Column "lpstueck"

				// The quantity is formatted with the decimals from the row's ardez column.
				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "lpstueck",
					EditBinding = r => FuncString.RowNtocG(r, "lpstueck", "ardez")
				});

				#endregion

				#region Column "xWeCount"

				// A goods-receipt count above zero also switches the row style to orange below.
				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "xWeCount",
					EditBinding = r => FuncString.RowNtocG(r, "xWeCount", "ardez")
				});

			#endregion

				#region Column "xnWeQty"

				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "xnWeQty",
					EditBinding = r => FuncString.RowNtocG(r, "xnWeQty", "ardez")
				});

				#endregion

				#region Column "lpekpreis"

				// Price uses arekdez for its decimals; the two extra flags are passed on to
				// RowNtocG unchanged.
				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "lpekpreis",
					EditBinding = r => FuncString.RowNtocG(r, "lpekpreis", "arekdez", false, true)
				});

				#endregion

				#region Column "lpwaehrung"

				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "lpwaehrung"
				});

				#endregion

				#region Column "lpmahndat"

				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "lpmahndat"
				});

				#endregion

				#region Column "lpmahnnr"

				// Short fixed caption for the reminder number column.
				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "lpmahnnr",
					Caption = "MS"
				});

				#endregion

				#region Column "lpmahnsp"

				// Shown as a checkbox; the block button flips this value between 0 and 1.
				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "lpmahnsp",
					Type = ControlTypeCode.CheckboxColumn
				});

				#endregion

				#region Column "lpkdbelnr"

				// Prefixes the document number with its type: F gives RG, B gives BS, anything
				// else WA. Example: type "f" and number 123 gives "RG123"; number 0 gives an empty
				// cell.
				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "lpkdbelnr",
					EditBinding = r => r.GetInt("lpkdbelnr") == 0
						? string.Empty
						: $@"{(r.GetStringTrimmedInUpperCase("lpkdbeltyp") == "F"
							? "RG"
							: r.GetStringTrimmedInUpperCase("lpkdbeltyp") == "B"
								? "BS"
								: "WA")}{r.GetInt("lpkdbelnr").ToString().TrimStart()}"
				});

				#endregion

				#region Column "albestnr"

				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "albestnr"
				});

				#endregion

				#region Column "arherstnr"

				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "arherstnr"
				});

				#endregion

				#region Column "xTerminTage"

				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "xTerminTage"
				});

				#endregion

				#region Column "lbedatum"

				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "lbedatum"
				});

			#endregion

				#region Column "xFeldBezug"

				// Joins the trimmed reference text with the order date, separated by a space.
				moreColumns.Add(new TableColumnModel
				{
					ColumnName = "xFeldBezug",
					EditBinding = row => $"{row.GetStringEndTrimmed("lbtext")} {row.GetDateTime("lbbestdat")}"
				});


			#endregion

			// Appending mutates Table.Columns in place, because dataTableColumns is the same list
			// object.
			dataTableColumns.AddRange(moreColumns);

			// Style definitions
			Table.SetStyle(ContentStyleCode.BorderedOrangePale, row => row.GetInt("xWeCount") > 0);
			// Rows whose lpgrund is exactly "+" get the green border.
			Table.SetStyle(ContentStyleCode.BorderedGreen, row => row.Field<string>("lpgrund") == "+");

			// 6. detail controls
			ViewControls = new List<ControlModel>
			{
				#region new ControlModel..., labeled "PANEL2"

				new ControlModel
				{
					// The detail panel only edits date and date type, the two values
					// SaveCommand_Execute copies to all marked rows.
					Id = "PanelTermine",
					Type = ControlTypeCode.Panel,
					Controls = new List<ControlModel>
					{
						#region new ControlModel..., labeled "lptermin"

						new ControlModel
						{
							// Date control bound to the edited copy of the current row.
							Id = "lptermin",
							Type = ControlTypeCode.Date
						},

						#endregion

						new ControlModel
						{
							Id = "lptermart",
							Caption = Resources._tsg_85, // Terminart
							ControlGroup = "tabterm"
						},
					}
				}

					#endregion
			};

			// 7. Footer Buttons
			// ==================
			Window.FooterControls = new List<ControlModel>
			{
				#region new ControlModel..., labeled "DRUCKEN"

				new ControlModel
				{
					// Its command parameter is dispatched to the print branch of
					// ButtonCommand_Execute.
					Id = "BtnDrucken",
					Type = ControlTypeCode.Button,
					Caption = Resources._tpbdrucken4,
					CommandParameter = "DRUCKEN"
				},

				#endregion

				#region new ControlModel..., labeled "SPERREN" or "FREIGEBEN"

				new ControlModel
				{
					Id = "BtnSperren",
					Type = ControlTypeCode.Button,
					Caption = Resources._tsg_332,
					CommandParameter = "SPERRE",
					IsEnabled = !ExeStart.DDvbkenn._vb_ekrm,
				},

				#endregion
				#region new ControlModel..., labeled "Info über alle Positionen"

				new ControlModel
				{
					Id = "BtnErinnerung",
					Type = ControlTypeCode.Button,
					Caption = Resources._tsg_737,
					CommandParameter = "ERINNERUNG",
					IsEnabled = !ExeStart.DDvbkenn._vb_ekrm
				},

				#endregion

				new ControlModel
				{
					Type = ControlTypeCode.Separator
				},
				ControlModelFactory.GetDetailButtonModel()
			};

			// 8. Setting events
			// =================
			AfterTableIsLoaded = () =>
			{
				// Nothing is wired until the view exists, because the filter handler and the user
				// rights below need it.
				if (Table.DataView == null) return;
				// From here on every change to a lookup field reruns Get_Lookup_Filter.
				LookupRow.Table.ColumnChanged += Get_Lookup_Filter;
				// Delete permission comes from a setting, while design is always off, edit on and
				// add off.
				User.IsAllowedToDelete = ExeStart.DDvbkenn._bf820EKBestellungLoeschen;
				User.IsAllowedToDesign = false;
				User.IsAllowedToEdit = true;
				User.IsAllowedToAdd = false;
				// Starts in reading mode so the toolbar shows browse actions.
				ReadingMode();

				// Presets the first lookup column from a setting after the handler is attached, so
				// the filter runs at once with that value.
				if (ExeStart.DDws._wsekbsposeinkauefer)
				{
					// LookupRow[0] is set by position, so the first lookup column order matters.
					LookupRow[0] = ExeStart.DDws._wsbnummer;
				}

				// Each caption click moves the caption to the next entry in _captionList, which
				// also switches the filter column.
				LookupControls[0].Controls[0].CaptionClickAction = () =>
				{
					// Reads the current caption and writes back the next one, wrapping from the
					// last to the first.
					LookupControls[0].Controls[0].Caption =
						Get_CaptionWhenClick(LookupControls[0].Controls[0].Caption);
				};
			};

			// 9. Info über Terminänderung
			// ===========================

			_lInfoUeberTerminAenderung = ExeStart.DDve._ve878EKBeimTerminAendernVerkaufInfo.In(1, 2) ||
										 !string.IsNullOrWhiteSpace(ExeStart.DDve._ve2114FesteEmailAdresseTerminAenderung);

			// XML
			ReadXmlString(ParameterService.GetValueFromParamByNumberAsString(parameter, 5));

			// 10. Commands
			// =============
			RowDoubleClickCommand = new DelegateCommand(_ => ButtonCommand_Execute("SPERRE"));
		}


		/// <summary>
		/// Handles the footer button strings; any other value is passed on to the base handler.
		/// </summary>
		protected override void ButtonCommand_Execute(object parameter)
		{
			// Non-string parameters are ignored, and no command runs before a table view exists.
			if (!(parameter is string lc1) || (Table.DataView == null)) return;
			switch (lc1)
			{
				// SPERRE is also what a row double-click sends.
				case "SPERRE":
					BelegSperrenBtn_Click();
					break;
				case "ERINNERUNG":
					ErinnerungBtn_Click();
					break;
				// Prints through an external list command named after this view model.
				case "DRUCKEN":
					// Formular
					// via VFP Func
					var cmd1 = $"VFPFUNC: bf.drucken_liste('{nameof(InekgsbpViewModel).ToUpper().Substring(0, 8)}')";
					base.ButtonCommand_Execute(cmd1);
					// Focus is handed to the external window after the print command is issued.
					WindowService.SetFocusToFoxPro();
					break;
				default:
					base.ButtonCommand_Execute(parameter);
					break;
			}
		}

		/// <summary>
		/// Opens the reminder form for the marked positions, then on confirmation reloads and
		/// selects the current row again.
		/// </summary>
		private void ErinnerungBtn_Click()
		{
			// Collects one condition per marked row, each starting with " OR ".
			var c1 = string.Empty;
			foreach (
				var cmd2 in
				from DataRow row in TableDataService.GetTableSelectionRows(Table.DataView.Table)
				let id = row.GetInt("lpbelid")
				let pos = row.GetInt("lpposnr")
				select $@" OR lpbelid = {id} AND lpposnr = {pos}")
			{
				c1 += cmd2;
			}

			if (c1 != string.Empty)
				c1 = c1.Remove(0, 4);
			// True when the list was opened without a supplier, that is FilterValue empty or "0".
			var ll1 = string.IsNullOrWhiteSpace(Table.FilterValue) || Table.FilterValue == @"0";
			if (ExeStart.DDdspath.LizLeft("IXTELOR")) ll1 = false;
			// Supplier, document and position of the current row are kept so the same row can be
			// found after the reload below.
			var i1 = CurrentRow.Field<int>("lbliefnr");
			var i2 = CurrentRow.Field<int>("lpbelid");
			var i3 = CurrentRow.Field<int>("lpposnr");
			// The first argument tells the reminder form whether the list covers all suppliers. It
			// is forced to false for the IXTELOR licence.
			var cmd1 = $"form: erindr {(ll1 ? ".t." : ".f.")}, {i1}, {i2}, {i3}, 'R', '{c1}', 'MODALTO'";
			base.ButtonCommand_Execute(cmd1);
			WindowService.SetFocusToFoxPro();
			Dialog.Question = $@"{Resources._tsg_703}?";
			// Only a confirmed answer leads to the reload.
			if (DialogResult != true) return;
			// Reruns the lookup so the grid shows changes made in the reminder form.
			LookupCommand_Execute(null);
			if (Table.DataView == null) return;
			// Finds the row by the same three keys again, because the reload replaces the row
			// objects.
			var row1 = (from DataRow x in Table.DataView.Table.AsEnumerable()
						where x.Field<int>("lbliefnr") == i1
								&& x.Field<int>("lpbelid") == i2
								&& x.Field<int>("lpposnr") == i3
						select x).SingleOrDefault();
			// Maps the found row to its view entry, since selection goes through DataRowView; when
			// the row is gone the selection stays as it is.
			var view1 = row1 == null ? null : Table.DataView.Cast<DataRowView>().FirstOrDefault(v => v.Row == row1);
			if (view1 != null)
				SelectedRowView = view1;
		}

		/// <summary>
		/// Flips the reminder block on the marked positions, or on the current row when none is
		/// marked.
		/// </summary>
		private void BelegSperrenBtn_Click()
		{
			// Marks the selected row when nothing is marked, so the save call below has at least
			// one row to work on.
			if (TableDataService.GetSelectionColumnCount(Table) == 0)
			{
				Table.DataView.Table.Rows[SelectedRowIndex]["xselect"] = 1;
			}

			// Mode "S" stores the block change for the whole table; on failure nothing changes
			// locally.
			var lp = FreeSelect.fSpeichern("S", Table.DataView.Table);
			if (lp != true)
			{
				LogException(lp);
				return;
			}
			foreach (var r1 in Table.DataView.Table.AsEnumerable().Where(x => x.GetBool("xselect")))
			{
				// Mirrors the stored toggle in memory: 0 becomes 1 and any other value becomes 0.
				r1["lpmahnsp"] = (r1.Field<int>("lpmahnsp") == 0) ? 1 : 0;
			}

			// Accepts the toggled values so the rows are not left as pending changes.
			Table.DataView.Table.AcceptChanges();
		}

		/// <summary>
		/// Deletes the marked positions in a fixed chain of FreeSelect steps; each step runs only
		/// if the previous one returned true, and the first failure is logged or shown.
		/// </summary>
		protected override void DeleteCommand_Execute(object parameter)
		{
			// Makes sure at least one row is marked; CopyToDataTable below throws on an empty
			// sequence.
			CheckSelectedRows();
			// #1 Start
			// ==========
			var lp1 = new DDretBool();
			// #2 DataTables with selected rows
			// ================================
			var lt1 = Table.DataView.Table.AsEnumerable().Where(x => x.GetBool("xselect")).CopyToDataTable();
			// #3 soll ein vollständiger Beleg gelöscht werden?
			// ================================================
			var lt2 = lt1.AsEnumerable().GroupBy(x => x.GetInt("lpbelid"))
				.Select(g => g.First())
				.CopyToDataTable();
			// #4 Error Variable
			// ===================
			var lc1 = new string[0];
			// ==============================
			// #a. loesche begin
			// ==============================
			lp1 = FreeSelect.fDelete("BEGIN", lt1);
			// BEGIN must succeed before the goods-receipt check.
			if ((bool)lp1)
			{
				// ====================
				// #b. loesche we
				// ====================
				lp1 = FreeSelect.fDelete("WE", lt1);
				// A false WE result means deletion is refused with the goods-receipt message and
				// nothing further runs.
				if (lp1 == false)
				{
					Dialog.Message = Resources._t1647_loeschennichtmoeglich_welagererfasst;
				}
				else
				{
					// ====================
					// #c. loesche as
					// ===================
					lp1 = FreeSelect.fDelete("AS", lt1);
					// The question counts positions and distinct documents from lt1 and lt2.
					// Example: marked rows from documents 10, 10 and 11 give 3 positions from 2
					// documents.
					if ((bool)lp1)
					{
						// Rückfrage
						Dialog.Question =
							$"W1395 {lt1.Rows.Count} Position(en) aus {lt2.Rows.Count} Beleg(en) löschen ?";
						// ===============================
						// #d. Bestellposition löschen
						// ===============================
						if (DialogResult != true)
						{
						}
						else
						{
							// NS deletes the positions themselves, and only after the user
							// confirmed.
							lp1 = FreeSelect.fDelete("NS", lt1);
							if (lp1 == false)
							{
								Dialog.Message = Resources._t0069_beleg_nicht_vorhanden;
							}
							else
							{
								// The per-document steps run on lt2, which holds the first marked
								// row of each document id.
								foreach (DataRow row in lt2.AsEnumerable())
								{
									// Stammbestellnummer entfernen
									lp1 = FreeSelect.fDelete("STAMM", row);
									// BEL runs only if STAMM succeeded; its extra text is split on
									// '|' and each part shown as a message.
									if (lp1)
									{
										lp1 = FreeSelect.fDelete("BEL", row);
										if (!string.IsNullOrWhiteSpace(lp1.ecZusatzText))
										{
											lc1 = lp1.ecZusatzText.Split('|');
											foreach (var arr in lc1)
											{
												DialogService.Show(messageText: arr + "\r\n");
											}
										}
									}

									// letzte Nachverarbeitungsschritte
									if (lp1)
									{
										// HIST, BEST, SQLBAUEN and EXC run in that order, each
										// only while lp1 is still true.
										lp1 = FreeSelect.fDelete("HIST", row);
										if (lp1)
										{
											if (lp1)
											{
												lp1 = FreeSelect.fDelete("BEST", row);
											}

											if (lp1)
											{
												lp1 = FreeSelect.fDelete("SQLBAUEN", row);
												// Extra text from SQLBAUEN is split on '|' and shown
												// as error dialogs, one per part.
												if (!string.IsNullOrWhiteSpace(lp1.ecZusatzText))
												{
													lc1 = lp1.ecZusatzText.Split('|');
													foreach (var arr in lc1)
													{
														DialogService.Show(null, arr + "\r\n", DialogTypeCode.Error);
													}
												}
											}

											if (lp1)
											{
												lp1 = FreeSelect.fDelete("EXC", row);
											}
										}
									}

									// A failed document stops the loop after logging, so later
									// documents are left untouched.
									if (lp1) continue;
									LogException(lp1);
									break;
								}

								if (lp1)
								{
									// TRNS runs once on CurrentRow after all documents succeeded,
									// and a refresh follows only if it also succeeds.
									lp1 = FreeSelect.fDelete("TRNS", CurrentRow);
									if (lp1)
									{
										RefreshCommand_Execute(null);
									}
								}

								// A failed TRNS is logged here as well.
								if (lp1 != true)
								{
									LogException(lp1);
								}
							}
						}
					}
					else
					{
						LogException(lp1);
					}
				}
			}
			else
			{
				LogException(lp1);
			}
		}

		/// <summary>
		/// Saves the edited copy made by EditMode and, on success, applies its date and date type
		/// to every marked row.
		/// </summary>
		protected override void SaveCommand_Execute(object parameter)
		{
			if (SelectedRowView == null) return;
			// A failed or missing reread in LockSelectedRows blocks saving.
			if (!_lOk) return;
			// Mode "H" runs first; a failure returns to reading mode and leaves the grid rows
			// unchanged.
			var lp1 = FreeSelect.fSpeichern("H", CurrentRow);
			if (lp1 != true)
			{
				ReadingMode();
				LogException(lp1);
				return;
			}
			// The info table is created fresh for each save, so _curPos only holds rows from this
			// save.
			if (_lInfoUeberTerminAenderung)
				CreateCurrentPositionTable();

			// Reminder numbers of marked rows; any value above zero triggers the warning that
			// reminder data will be removed.
			var lListMahnnr = (from DataRow x in Table.DataView.Table.AsEnumerable()
				where x.GetBool("xselect")
					  && x.GetInt("lpmahnnr") > 0
				select x.GetInt("lpmahnnr")).ToList();
			// Marked rows are read here, before the loop below clears their marks.
			var lListRows = (from DataRow x in Table.DataView.Table.AsEnumerable()
				where x.GetInt("xselect") > 0
				select x).ToList();
			if (lListMahnnr.Count > 0)
			{
				DialogService.Show(messageText: "W1915: Achtung! Mahndaten werden entfernt.");
			}

			var lInfoUeberTerminAenderung = false;
			if (_lInfoUeberTerminAenderung)
			{
				// Each marked row yields one info row pairing the new date and type from the
				// edited copy with the row's old values in the X columns.
				var pos = _curPos.NewRow();
				foreach (var row in lListRows)
				{
					pos["xPos"] = 1;
					pos["lptermin"] = CurrentRow.Field<DateTime>("lptermin");
					pos["lpterminX"] = row.Field<DateTime>("lptermin");
					pos["lptermart"] = CurrentRow.Field<string>("lptermart");
					pos["lptermartX"] = row.Field<string>("lptermart");
					pos["lpkdbelnr"] = row.Field<int>("lpkdbelnr");
					pos["lpkdbeltyp"] = row.Field<string>("lpkdbeltyp");
					pos["lpidnr"] = row.Field<int>("lpidnr");
					pos["aranummer"] = row.Field<string>("aranummer");
					pos["arben"] = row.Field<string>("xArben");
					_curPos.ImportRow(pos);
					// ReSharper disable once RedundantAssignment
					lInfoUeberTerminAenderung = BfService.Ek_VkTerminInfo(lInfoUeberTerminAenderung, pos, Window.Title);
				}
			}

			// Mode "" stores the edited copy itself; only after this succeeds are the grid rows
			// changed.
			lp1 = FreeSelect.fSpeichern("", CurrentRow);
			// Daten übernehmen, sofern korrigierter Datensatz OK
			// -------------------------------------------------
			if (lp1 == true)
			{
				// Clears the mark and reminder date and copies the new date and date type into
				// every marked row, so the grid matches what was stored.
				foreach (var dr in Table.DataView.Table.AsEnumerable().Where(x => x.GetBool("xselect")))
				{
					dr.SetField("xselect", 0);
					dr.SetField("lpmahndat", default(DateTime?));
					dr.SetField("lptermin", CurrentRow.GetDateTime("lptermin"));
					dr.SetField("lptermart", CurrentRow.GetString("lptermart"));
				}

				// Accepts the copied values so the rows are not treated as pending edits.
				Table.DataView.Table.AcceptChanges();
				ReadingMode();
			}
			else
			{
				ReadingMode();
				LogException(lp1);
			}
		}

		/// <summary>
		/// Defines the columns that the save loop fills for the date-change info.
		/// </summary>
		private void CreateCurrentPositionTable()
		{
			_curPos = new DataTable();
			_curPos.Columns.Add("xPos", typeof(int));
			_curPos.Columns.Add("lptermin", typeof(DateTime));
			_curPos.Columns.Add("lpterminX", typeof(DateTime));
			_curPos.Columns.Add("lptermart", typeof(string));
			_curPos.Columns.Add("lptermartx", typeof(string));
			_curPos.Columns.Add("lpkdbelnr", typeof(int));
			_curPos.Columns.Add("lpkdbeltyp", typeof(string));
			_curPos.Columns.Add("lpidnr", typeof(int));
			_curPos.Columns.Add("aranummer", typeof(string));
			_curPos.Columns.Add("arben", typeof(string));
			_curPos.Columns["aranummer"].DefaultValue = 20.ToString();
			_curPos.Columns["arben"].DefaultValue = 150.ToString();
		}

		/// <summary>
		/// Rereads the marked rows (mode "A") and pulls the stored date and type into the current
		/// row when they differ, so editing starts from current data.
		/// </summary>
		private void LockSelectedRows()
		{
			var lDateInTable = CurrentRow.Field<DateTime>("lptermin"); // keine Referenz -> Wert
			var lStringInTableTrim = CurrentRow.Field<string>("lptermart").Trim(); // keine Referenz -> Wert
			// On a failed read the error is logged and _lOk is set to false, which stops EditMode.
			var lp = FreeSelect.fSelect("A", Table.DataView.Table);
			if (!lp.elOk)
			{
				LogException(lp.fErrToRetBool());
				_lOk = false;
				return;
			}
			// Only the first returned row is compared; with no row the current values stay and
			// _lOk still becomes true.
			var row = lp.fGetTopOne();
			if (row != null)
			{
				var result = DateTime.Compare(lDateInTable, row.Field<DateTime>("lptermin"));
				if (result != 0)
				{
					// Writes only when the dates differ, so an unchanged row gets no change from
					// this step.
					CurrentRow["lptermin"] = row.Field<DateTime>("lptermin");
				}
				// Date types are compared trimmed, so trailing spaces alone do not count as a
				// change.
				if (lStringInTableTrim != row.Field<string>("lptermart").Trim())
				{
					CurrentRow["lptermart"] = row.Field<string>("lptermart");
				}
				// Raises the change notice so the detail controls show the values just read.
				OnPropertyChanged(nameof(CurrentRow));
			}
			_lOk = true;
		}

		/// <summary>
		/// Marks the grid's selected row when no row is marked, so the commands that act on marked
		/// rows always have at least one.
		/// </summary>
		private void CheckSelectedRows()
		{
			// ReSharper disable once InvertIf
			if (TableDataService.GetSelectionColumnCount(Table) == 0)
			{
				Table.DataView.Table.Rows[SelectedRowIndex].SetField("xselect", 1);
			}
		}

		/// <summary>
		/// Returns the caption after the given one, wrapping at the end. Example: index 0 gives
		/// entry 1, index 1 gives entry 0, and an unknown caption (index -1) also gives entry 0.
		/// </summary>
		private string Get_CaptionWhenClick(string currentCaption)
		{
			var index = _captionList.IndexOf(currentCaption);
			return index != _captionList.Count - 1 ? _captionList[index + 1] : _captionList[0];
		}

		protected override void EditCommand_Execute(object parameter) => EditMode();

		/// <summary>
		/// Enters edit mode only after the reread succeeds; it then allows only save and cancel,
		/// and gives the detail controls a detached copy of the current row.
		/// </summary>
		private void EditMode()
		{
			CheckSelectedRows();
			LockSelectedRows();
			if (_lOk != true) return;
			User.CanSave = true;
			User.CanCancel = true;
			User.CanNew = false;
			User.CanConfirm = false;
			User.CanEdit = false;
			User.CanSelect = false;
			User.CanCopy = false;
			User.CanDelete = false;
			User.CanDesign = false;
			User.CanFilter = false;
			User.CanDeny = false;
			User.CanQuit = false;
			User.CanLookup = false;
			// The clone has the grid's columns but no rows, so importing makes a one-row copy that
			// edits cannot leak into the grid.
			_cloneTabel = Table.DataView.Table.Clone();
			_cloneTabel.ImportRow(CurrentRow);
			CurrentRow = _cloneTabel.Rows[0];
			// Marks the copy unchanged, so the RowState check in CancelCommand_Execute sees only
			// edits made after this point.
			CurrentRow?.AcceptChanges();
		}

		/// <summary>
		/// In edit mode (CanSave), cancel drops the edited copy and returns to reading mode;
		/// outside edit mode it sends any pending date info and closes through the base handler.
		/// </summary>
		protected override void CancelCommand_Execute(object parameter)
		{
			if (User.CanSave)
			{
				// Only an edited copy is replaced; the selected grid row becomes the current row
				// again.
				if (CurrentRow?.RowState.Equals(DataRowState.Unchanged) == false)
				{
					CurrentRow = _selectedRowView?.Row;
				}
				ReadingMode();
			}
			else
			{
				// The consolidated info is sent only when the setting is active and XML was passed
				// in parameter 5.
				if (_lInfoUeberTerminAenderung && _dtTermInfo != null)
				{
					BfService.Ek_VkTerminInfo_Konsolidiert(_dtTermInfo, Window.Title);
				}
				base.CancelCommand_Execute(parameter);
			}
		}

		/// <summary>
		/// Switches the toolbar back to browse actions; CanSave false is also what makes
		/// CancelCommand_Execute take its close branch.
		/// </summary>
		private void ReadingMode()
		{
			User.CanLookup = true;
			User.CanSave = false;
			User.CanFilter = true;
			User.CanConfirm = true;
			User.CanNew = true;
			User.CanEdit = true;
			User.CanCopy = true;
			User.CanSelect = true;
			User.CanDelete = true;
			User.CanQuit = true;
		}

		/// <summary>
		/// Loads the XML from parameter 5 into a DataSet, ignoring DTDs and with no resolver, and
		/// keeps its first table for the date info on close.
		/// </summary>
		private void ReadXmlString(string xml)
		{
			if (string.IsNullOrWhiteSpace(xml))
				return;
			var dataSet = new DataSet();
			dataSet.ReadXml(new XmlTextReader(new StringReader(xml)) { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }, XmlReadMode.InferTypedSchema);
			_dtTermInfo = dataSet.Tables[0];
		}

		/// <summary>
		/// Rebuilds the view's RowFilter from the lookup fields after any lookup column change; all
		/// filled fields are combined.
		/// </summary>
		private void Get_Lookup_Filter(object sender, DataColumnChangeEventArgs e)
		{
			if (Table.DataView == null) return;
			// When every lookup field is empty or zero, the filter is cleared instead of built.
			if (LookupRow.Field<int>("tarEink") == 0 &&
				LookupRow.Field<int>("tAel") == 0 &&
				string.IsNullOrWhiteSpace(LookupRow.Field<string>("tlptermart")) &&
				string.IsNullOrWhiteSpace(LookupRow.Field<string>("tkat1")) &&
				string.IsNullOrWhiteSpace(LookupRow.Field<string>("tkat2")) &&
				string.IsNullOrWhiteSpace(LookupRow.Field<string>("tkat3")) &&
				LookupRow.Field<int>("tBelNr") == 0)
			{
				Table.DataView.RowFilter = string.Empty;
				switch (Table.DataView)
				{
					// If the view still shows no rows while the table has some, a new DataView
					// over the same table is assigned.
					case var _ when Table.DataView.Count == 0 &&
									Table.DataView.Table.Rows.Count > 0:
						Table.DataView = new DataView(Table.DataView.Table);
						break;
				}
				return;
			}
			var filter = string.Empty;
			switch (LookupRow.Field<int>("tarEink"))
			{
				case var _ when LookupRow.Field<int>("tarEink") > 0:
				{
					// The caption cycled by clicking decides the column: the first caption filters
					// areink, the other lbbeakz.
					string filterColumn = LookupControls[0].Controls[0].Caption == Resources._tsg_1816
						? "areink"
						: "lbbeakz";
					// Each block below adds its condition, so when several fields are filled the
					// rows must match all of them.
					var cmd = $" {filterColumn} = '{LookupRow.Field<int>("tarEink")}'";
					// Example: tarEink 5 with the first caption and tBelNr 100 give " areink = '5'
					// AND lpbelnr = '100'".
					filter += (filter.Length > 0 ? " AND" : "") + cmd;
					break;
				}
			}
			switch (LookupRow.Field<int>("tAel"))
			{
				case var _ when LookupRow.Field<int>("tAel") > 0:
				{
					var cmd = $" lpidnr = '{LookupRow.Field<int>("tAel")}'";
					filter += (filter.Length > 0 ? " AND" : "") + cmd;
					break;
				}
			}
			switch (LookupRow.Field<string>("tlptermart"))
			{
				case var _ when !string.IsNullOrWhiteSpace(LookupRow.Field<string>("tlptermart")):
				{
					// Single quotes in text values are doubled so they cannot end the filter's
					// string literal.
					var cmd = $@" lptermart = '{LookupRow.Field<string>("tlptermart").Replace("'", "''")}'";
					filter += (filter.Length > 0 ? " AND" : "") + cmd;
					break;
				}
			}
			switch (LookupRow.Field<string>("tkat1"))
			{
				case var _ when !string.IsNullOrWhiteSpace(LookupRow.Field<string>("tkat1")):
				{
					var cmd = $@" kkkat = '{LookupRow.Field<string>("tkat1").Replace("'", "''")}'";
					filter += (filter.Length > 0 ? " AND" : "") + cmd;
					break;
				}
			}
			switch (LookupRow.Field<string>("tkat2"))
			{
				case var _ when !string.IsNullOrWhiteSpace(LookupRow.Field<string>("tkat2")):
				{
					var cmd = $@" kkkat2 = '{LookupRow.Field<string>("tkat2").Replace("'", "''")}'";
					filter += (filter.Length > 0 ? " AND" : "") + cmd;
					break;
				}
			}
			switch (LookupRow.Field<string>("tkat3"))
			{
				case var _ when !string.IsNullOrWhiteSpace(LookupRow.Field<string>("tkat3")):
				{
					var cmd = $@" kkkat3 = '{LookupRow.Field<string>("tkat3").Replace("'", "''")}'";
					filter += (filter.Length > 0 ? " AND" : "") + cmd;
					break;
				}
			}
			switch (LookupRow.Field<int>("tBelNr"))
			{
				case var _ when LookupRow.Field<int>("tBelNr") > 0:
				{
					var cmd = $@" lpbelnr = '{LookupRow.Field<int>("tBelNr")}'";
					filter += (filter.Length > 0 ? " AND" : "") + cmd;
					break;
				}
			}
			// An empty result is impossible here, since the early return covers the case where no
			// field is filled.
			Table.DataView.RowFilter = filter;
		}
	}
}
