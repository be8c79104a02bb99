/*
 * Configures a table view with a card layout and an edit form for the kobea table, and hooks
 * custom steps into the base class's save, load, delete and button flows. Init fills Window,
 * Table, Card and ViewControls, then assigns delegates that the base class calls around its own
 * commands. An image path typed into kobbild is turned into a Base64 value before saving, and the
 * path field is then replaced by the marker "#TMP#" so that later saves skip reading the file
 * again. Before each save the row's own kobnummer is also removed from its kobvertret list.
 */
using pelveRel;
using pelveRel.DDFactory;
using zaldeTra;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
	public sealed class TabBeaViewModel : BaseTabViewModel
	{
		/// <summary>
		/// The same string is set as the footer button's command parameter and matched in
		/// ButtonCommand_Execute, so the two must stay identical.
		/// </summary>
		private string MitarbeiterCommand = "#MITARBEITER#";

		public override void Init(object parameter)
		{
			SetClassFile(@"C:\Users\dev.user\Source\Repos\dnMention\dnView\ViewModels\Tables\TabBeaViewModel.cs");

			string tsgSuchbegriff = dnI18n.Properties.Resources._tsg_12; // "Personen";

			LastMajorUpdate = new DateTime(2021, 5, 11);

			Window = new WindowModel("tabbea", dnI18n.Properties.Resources._twtkobea, "", tsgSuchbegriff, "", true, true, true, "", "");
			IsCardsViewEnabled = true;

			#region Parameter 1-2
			// The first value of the parameter, read as an int, selects the restricted mode; 0
			// means no restriction and adds no caption suffix.
			int nurKassierer = ParameterService.GetFirstValueFromParamAsInt(parameter);
			if (nurKassierer > 0)
			{
				Window.Title += " (" + dnI18n.Properties.Resources._tsg_1321 + ")";
				Window.RightContentCaption += " (" + dnI18n.Properties.Resources._tsg_1321 + ")";
			}
			#endregion

			// The fifth argument is the string form of nurKassierer, or "" when it is 0; for
			// example, parameter 3 passes "3" and adds the _tsg_1321 suffix to both captions
			// above.
			Table = new TableModel("kobea", "", null, null, (nurKassierer == 0 ? "" : nurKassierer.ToString()))
			{
				Columns = new List<TableColumnModel> // Order is important for database!
				{
					new TableColumnModel("kobnummer", ""),
					new TableColumnModel("kobname", "", ControlTypeCode.Undefined, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.Title),
					new TableColumnModel("kobvname", ""),
					new TableColumnModel("kobtelefon", "", ControlTypeCode.Undefined, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.ContentTitle),
					new TableColumnModel("kobarchiv", "", ControlTypeCode.Undefined, HorizontalAlignment.Stretch, true, "InverseIntBooleanConverter", "", true, "", ""),
					new TableColumnModel("kobkasse", ""),
					new TableColumnModel("kobvertret", "", ControlTypeCode.Undefined, HorizontalAlignment.Stretch, true, "StringToWhitespaceConverter", ";"),
					new TableColumnModel("kobfunk", "", ControlTypeCode.Undefined, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.ContentSubtitle),
					new TableColumnModel("kobsmtppwt", "", ControlTypeCode.Undefined, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, false, false, false, false, false),
					new TableColumnModel("kobkatfilter", "", ControlTypeCode.Undefined, HorizontalAlignment.Stretch, true, "StringToWhitespaceConverter", ";", true, "", "", false, false, true),
					new TableColumnModel("bilpictval", "", ControlTypeCode.Undefined, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, false, true, false, false, false, false, "", null, null, CardContentTypeCode.ContentImage),
					new TableColumnModel("kobemail", "", ControlTypeCode.Email, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, false, true, false, false, false, false, "", null, null, CardContentTypeCode.ContentLink)
				}
			};

			#region Card
			// The card uses kobname, kobfunk and bilpictval, the same columns tagged with
			// CardContentTypeCode values in the column list above.
			Card = new CardModel("kobname", "kobfunk", "bilpictval", tsgSuchbegriff)
			{
				Descriptions = new List<CardDescriptionModel>
				{
					new CardDescriptionModel("kobname"),
					new CardDescriptionModel("kobvname"),
					new CardDescriptionModel("kobtelefon"),
					new CardDescriptionModel("kobemail", ControlTypeCode.Email)
				}
			};
			#endregion

			#region View
			ViewControls = new List<ControlModel> // Order is irrelevant for database!
			{
				new ControlModel("kobnummer", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 0, 1, 1, 1, false, false, false, false, true),
				new ControlModel("kobname", ControlTypeCode.Undefined, null, "", null, true, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, true),
				new ControlModel("kobvname", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, true),
				new ControlModel("kobtelefon", ControlTypeCode.Undefined),
				new ControlModel("kobtelefon2", ControlTypeCode.Undefined),
				new ControlModel("kobtelefon3", ControlTypeCode.Undefined),
				new ControlModel("kobtelefon4", ControlTypeCode.Undefined),
				new ControlModel("kobtelefon5", ControlTypeCode.Undefined),
				new ControlModel("kobfax", ControlTypeCode.Undefined),
				new ControlModel("kobemail", ControlTypeCode.Email),
				new ControlModel("kobintmail", ControlTypeCode.Email),
				new ControlModel("kobemail2", ControlTypeCode.Email),
				new ControlModel("kobemail3", ControlTypeCode.Email),
				new ControlModel("kobfil", ControlTypeCode.Undefined),
				new ControlModel("kobgrupnr", ControlTypeCode.Undefined),
				new ControlModel("kobvertret", ControlTypeCode.List, ListName: "livert"),
				new ControlModel("kobmanfilter", ControlTypeCode.Undefined),
				new ControlModel("kobwvmaxt", ControlTypeCode.Undefined),
				new ControlModel("kobminroh", ControlTypeCode.Undefined),
				new ControlModel("kobkatfilter", ControlTypeCode.List, ListName: "likatkd"),
				new ControlModel("kobfunk", ControlTypeCode.Undefined),
				new ControlModel("kobarchiv", ControlTypeCode.Undefined, null, "", null, false, new InverseIntBooleanConverter()),
				new ControlModel("bilpictval", ControlTypeCode.Image, null, "", null, false, null, null, null, 1, 1, 2, 99, IsVisible:false, CorrespondingControlName:"kobbild"),
				new ControlModel("kobbild", ControlTypeCode.PathSelect, null, "", null, false, null, null, null, 1, CorrespondingControlName:"bilpictval"),
				new ControlModel("SMTP", ControlTypeCode.GroupBox, null, "", "Daten für den E-Mail-Versand", false, null, null, null, 1),
				new ControlModel("kobsmtpsrv", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1),
				new ControlModel("kobsmtpusr", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1),
				new ControlModel("kobsmtppwt", ControlTypeCode.PasswordBoxTwoWay, null, "", null, false, null, null, null, 1),
				new ControlModel("kobsmtpssl", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1),
				new ControlModel("kobsmtpport", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1),
				new ControlModel("kobsign", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1, RowSpan:5),
				new ControlModel("kobkasse", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1),
				new ControlModel("kobtypgrup", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1),
				new ControlModel("kobkeinums", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1),
				new ControlModel("btnAbwes", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbabwes, "", null, false, null, null, null, 1, IsEnabled:true, ButtonCommandSave:true, ButtonCommandParameter:"cs: tababwes {kobnummer}"),
				new ControlModel("btnVertret", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbvertreter, "", null, false, null, null, null, 1, IsEnabled:true, ButtonCommandSave:true, ButtonCommandParameter:"cs: livert {kobvertret} #AUTOSAVE#"),
				new ControlModel("kobkdbea", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1),
				new ControlModel("kobwerkst", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1)
			};

			#region MENTION specific controls
			// These extra controls and the footer button are added only when LizLeft returns true
			// for the key "mention".
			if (ExeStart.DDdspath.LizLeft("mention"))
			{
				ViewControls.Add(new ControlModel("AzureADObjectId", ControlTypeCode.Undefined, null, "", null, false, null, null, null, 1));
				LastMajorUpdate = new DateTime(2022, 4, 20);

				// Buttons in View (not in Card)
				if ((bool)(DDFactoryRead.CreateRead("komenmitarbeiter") as IMentionMitarbeiterRead).CheckIfCurrentUserIsAdmin())
				{
					// The footer button is created only when the read object reports that the
					// current user is an admin; otherwise FooterControls is left unset.
					Window.FooterControls = new List<ControlModel>
					{
						new ControlModel("BtnMitarbeiter", ControlTypeCode.Button, "Zeiterfassung", "", null, false, IsEnabled:true, ButtonCommandSave:false, ButtonCommandParameter:MitarbeiterCommand)
					};
				}
			}
			#endregion
			#endregion

			BeforeSaveCommandIsExecuted = () => // Called in SaveCommand_Execute event, so save is not yet executed
			{
				// An empty kobbild clears all three image columns, "#TMP#" leaves them untouched,
				// and any other value is read as a file path.
				string bildpfad = CurrentRow["kobbild"].ToString();
				if (string.IsNullOrWhiteSpace(bildpfad))
				{
					CurrentRow["bilpictval"] = string.Empty;
					CurrentRow["bilext"] = string.Empty;
					CurrentRow["bilauslink"] = string.Empty;
				}
				else
				{
					if (bildpfad != "#TMP#")
					{
						bildpfad = bildpfad.Trim();
						string erweiterung = Path.GetExtension(bildpfad);
						// The leading dot is stripped only when Image.IsValidExtension accepts the
						// extension, so an extension it rejects is stored with its dot.
						if (Image.IsValidExtension(erweiterung))
						{
							erweiterung = erweiterung.TrimStart('.');
						}
						// If reading the file throws, the exception is shown and none of the four
						// columns change, so kobbild keeps the typed path.
						try
						{
							CurrentRow["bilpictval"] = zaldeTra.Image.GetBase64StringFromFilePath(bildpfad);
							CurrentRow["bilext"] = erweiterung;
							CurrentRow["bilauslink"] = bildpfad;

							// Replacing the path with the marker makes the next save skip the file
							// read, while bilauslink keeps the real path.
							CurrentRow["kobbild"] = "#TMP#";
						}
						catch (Exception ex)
						{
							Dialog.Message = ex;
						}
					}
				}

				// Nutzer aus der eigenen Vertreterliste entfernen.
				string values = CurrentRow["kobvertret"].ToString();
				// The row's own number is removed from kobvertret; for example, "7;12;9" with
				// kobnummer 12 becomes "7;9".
				if (!string.IsNullOrWhiteSpace(values))
				{
					string kobnummer = CurrentRow["kobnummer"].ToString();
					if (values.Contains(";"))
					{
						// Empty segments are dropped only when the value is rewritten; "7;;12"
						// with kobnummer 12 becomes "7".
						var vertreter = values.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
						if (vertreter.Contains(kobnummer))
						{
							vertreter.Remove(kobnummer);
							CurrentRow["kobvertret"] = string.Join(";", vertreter);
						}
					}
					else
					{
						// Without a separator, the value is cleared only on an exact match with
						// kobnummer.
						if (values == kobnummer)
						{
							CurrentRow["kobvertret"] = string.Empty;
						}
					}
				}
			};

			AfterSaveCommandIsExecuted = () =>
			{
				// Once the save has run, a kobbild that is neither the marker nor the stored path
				// is reset to bilauslink, and the change event is raised so the view refreshes.
				if(CurrentRow["kobbild"].ToString() != "#TMP#" && CurrentRow["kobbild"] != CurrentRow["bilauslink"])
				{
					CurrentRow["kobbild"] = CurrentRow["bilauslink"];
					RaiseCurrentRowPropertyChangedEvent();
				}
			};

			AfterCurrentRowIsChanged = () => // Called in CurrentRow_PropertyChanged event, so save is not yet executed
			{
				// Each non-empty kobbild in a newly selected row is shown as the marker, so saving
				// that row does not read the file again. If CurrentRow is null, the whole
				// expression is null and the check is skipped.
				if (!string.IsNullOrWhiteSpace(CurrentRow?["kobbild"].ToString()))
				{
					CurrentRow["kobbild"] = "#TMP#";
				}
			};

			BeforeDeleteCommandIsExecuted = (DataRowView dt) =>
			{
				// The "vebild" writer deletes the entry keyed by the row's kobnummer before the
				// row itself is deleted; the returned result is not checked.
				IDDWrite write = DDFactoryWrite.CreateWrite("vebild");
				DDretBool retSaveBild = write.fDelete(dt.Row["kobnummer"]);
			};

			AfterTableIsLoaded += () =>
			{
				// Outside a dialog, the kobarchiv column gets a FilterTrue boolean filter, which
				// with InverseIntBooleanConverter limits the list to active rows. In a dialog,
				// that filter is turned off and the title shows the filter text instead.
				if (!IsDialog)
				{
					// SingleOrDefault matches the name case-insensitively and throws if more than
					// one column named kobarchiv is in the user's settings.
					TableFilterService.ActivateBooleanFilter(User.Settings.TableColumns.SingleOrDefault(x => x.Name.ToLower() == "kobarchiv"), solvaFen.Enums.BooleanFilterState.FilterTrue);
				}
				else
				{
					TableFilterService.DeactivateFieldFilter(User.Settings.TableColumns.SingleOrDefault(x => x.Name.ToLower() == "kobarchiv"));
					// The " +" joins the restricted-mode suffix added earlier to the filter suffix
					// that follows.
					if (nurKassierer > 0)
					{
						Window.Title += " +";
					}
					Window.Title += " (" + dnI18n.Properties.Resources._tgbfilter + ": nur Aktive)";
				}
			};
		}

		/// <summary>
		/// Routing through SaveCommand_Execute means the before-save and after-save delegates set
		/// in Init also run here.
		/// </summary>
		internal override void SaveCurrentRow()
		{
			SaveCommand_Execute(null);
		}

		/// <summary>
		/// Only the footer button's command is handled here; every other parameter goes to the base
		/// implementation.
		/// </summary>
		protected override void ButtonCommand_Execute(object parameter)
		{
			if (parameter is string command && command == MitarbeiterCommand)
			{
				// While the user can save, only a message is shown and the form does not open.
				if (User.CanSave)
				{
					Dialog.Message = $"Bearbeitungsmodus";
					return;
				}
				if (SelectedRowView != null)
				{
					// The form receives the row's kobnummer as an int and the kobvname and kobname
					// values joined by a space, and it opens only when a row is selected.
					ViewService.ShowFreeForm("menmitarbeiter", new object[] { CurrentRow.Field<int>("kobnummer"), CurrentRow.JoinColumnsWithDelim(" ", "kobvname", "kobname") });
				}
			}
			else
			{
				base.ButtonCommand_Execute(parameter);
			}
		}
	}
}
