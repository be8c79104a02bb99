/*
 * Builds a user list from every row of table VEVEZB whose three key columns are decrypted from
 * byte arrays. Rows with a second key become user entries, rows with neither second nor third key
 * become group entries, and rows with a third key supply the comma-joined assignment text of the
 * matching user. Parameter 1 names users to pre-select and parameter 2 drops group entries. Rows
 * left with neither user name nor second key are deleted before the table is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;
using zaldeTra;
using zaldeTra.Services;
using ExeStart;

namespace pelveRel.DorteRex.DDRForView
{
	/// <summary>
	///     DataTable für 'Mitarbeiterplanung'
	/// </summary>
	internal sealed class DDRVelemprbea : DDRV000
	{
		public DDRVelemprbea()
		{
			aSqlTabellen = new [] {"VEVEZB"};
		}

		protected override DDretDataTable fBuildAndSelect()
		{
			// Parameter 1 holds one name or several separated by ';' or '¶'. Parameter 2 decides
			// whether group rows are removed.
			var vergleich = fGetParameterValue<string>(1);
			var istfehltleerProtokoll = fGetParameterValue<bool>(2);

			var authentisierungsnamenFromCsv = new List<string>();
			if (!string.IsNullOrWhiteSpace(vergleich))
			{
				if (vergleich.Contains(";"))
				{
					// ';' wins over '¶' when both occur. Blank entries are dropped and duplicates
					// removed without trimming, so "a;b;;a" gives ["a","b"] but "a" and " a" both
					// stay. Trimming happens only at the comparison further down.
					authentisierungsnamenFromCsv = vergleich.Split(';')
															.Where(s => !string.IsNullOrWhiteSpace(s))
															.Distinct()
															.ToList();
				}
				else if (vergleich.Contains('¶'))
				{
					if (!string.IsNullOrWhiteSpace(vergleich))
					{
						authentisierungsnamenFromCsv = vergleich.Split('¶')
																.Where(s => !string.IsNullOrWhiteSpace(s))
																.Distinct()
																.ToList();
					}
				}
				else
				{
					// A single name is kept untrimmed, like the split entries.
					authentisierungsnamenFromCsv.Add(vergleich);
				}
			}

			string sqlStr = "SELECT * FROM vevezb WITH(NOLOCK)";

			var veveResult = DDRFreeSelect.bSuchToDataTable(sqlStr);

			var beaResult = new DDretDataTable();

			// On a failed or empty query the fresh, empty DDretDataTable is returned unchanged.
			if (veveResult.elOk && veveResult.enCount > 0)
			{
				var newRow = veveResult.fGetTopOne();

				// Only the first row's vykenn1 is tested. If it is null or empty, none of the rows
				// are processed and the empty result is returned.
				if (newRow.Field<byte[]>("vykenn1") != null && newRow.Field<byte[]>("vykenn1").Length > 0)
				{
					// Rows with an empty vykenn1 are skipped before decryption. vykenn2 and
					// vykenn3 are decrypted for every remaining row.
					var dtVeveRowsDecoded = veveResult
											.DataTable
											.AsEnumerable()
											.Where(tableRow => !ValueService.IsValueEmpty(tableRow.Field<byte[]>("vykenn1")))
											.Select(tableRow =>
													new
													{
														vykenn1 = Cryptography.DsDecryptFromByteArray(tableRow.Field<byte[]>("vykenn1")),
														vykenn2 = Cryptography.DsDecryptFromByteArray(tableRow.Field<byte[]>("vykenn2")),
														vykenn3 = Cryptography.DsDecryptFromByteArray(tableRow.Field<byte[]>("vykenn3"))
													}
											      )
											.ToDataTable();

					// Keeps rows where vykenn2 and vykenn3 are both blank, or where vykenn2 is
					// filled. Rows carrying only vykenn3 do not become entries; they only feed
					// qZuordnung below. qGruppe is "G" when vykenn2 is empty, otherwise a space.
					var qBenutzerView = dtVeveRowsDecoded
										.AsEnumerable()
										.Where(tableRow => (string.IsNullOrWhiteSpace(tableRow.Field<string>("vykenn2"))
														&& string.IsNullOrWhiteSpace(tableRow.Field<string>("vykenn3")))
														|| !ValueService.IsValueEmpty(tableRow.Field<string>("vykenn2")))
										.OrderBy(tableRow => tableRow.Field<string>("vykenn1"))
										.Select(tableRow =>
												new
												{
													xselect    = 0,
													qBenutzer  = tableRow.Field<string>("vykenn1"),
													cl_vykenn2 = tableRow.Field<string>("vykenn2"),
													qZuordnung = string.Empty,
													qGruppe    = ValueService.IsValueEmpty(tableRow.Field<string>("vykenn2")) ? "G" : " "
												}
										       );
					beaResult = new DDretDataTable(qBenutzerView.Count(), qBenutzerView.ToDataTable());

					if (beaResult.elOk)
					{
						foreach (var curBeaRow in beaResult.DataTable.AsEnumerable())
						{
							// Matches decrypted rows to the user by trimmed name, keeping only
							// those with a non-blank vykenn3.
							var veveFilterUser = dtVeveRowsDecoded
												.AsEnumerable()
												.Where(x =>
														x.Field<string>("vykenn1").TrimAll() == curBeaRow.Field<string>("qBenutzer").TrimAll()
													 && !string.IsNullOrWhiteSpace(x.Field<string>("vykenn3"))
												);

							var zuordnungList = veveFilterUser.Select(veveRow => veveRow.Field<string>("vykenn3")).ToList();

							if (zuordnungList.Count > 0)
							{
								// The first value is joined untrimmed and the rest trimmed. For
								// example ["A","B ","C"] becomes "A, B, C", which is then cut to
								// 250 characters.
								var text = zuordnungList[0];
								for (var i = 1; i < zuordnungList.Count; i++)
								{
									text = text + ", " + zuordnungList[i].TrimAll();
								}

								curBeaRow["qZuordnung"] = text.Truncate(250);
							}
						}
					}

					// Removes every row marked "G", that is every row whose vykenn2 was empty.
					if (istfehltleerProtokoll)
					{
						// DataTable bereinigen.
						beaResult.DataTable.DeleteFor(x => x
														.Field<string>("qGruppe")
														.Contains("G"));
					}

					if (authentisierungsnamenFromCsv.Count > 0)
					{
						foreach (var authentisierungsname in authentisierungsnamenFromCsv)
						{
							// Sets xselect to 1 on each row whose trimmed qBenutzer equals a
							// trimmed requested name. Names with no matching row change nothing.
							beaResult.DataTable.Update(curRow => curRow.SetField("xselect", 1),
														rowWhere => rowWhere.Field<string>("qBenutzer")
																		.TrimAll() == authentisierungsname.TrimAll());
						}
					}

					// Leere Eintraege herausfiltern.
					beaResult.DataTable.DeleteFor(x =>
													string.IsNullOrWhiteSpace(x.Field<string>("qBenutzer"))
												 && string.IsNullOrWhiteSpace(x.Field<string>("cl_vykenn2")));
				}
			}

			return beaResult;
		}
	}
}
