/*
 * Builds the layout of a price-settings form and supplies the choice lists for some of its
 * controls. Init creates the window model, then fills five tabs in order with controls that are
 * keyed by number, some nested in row or group containers. It then publishes the tabs through
 * VeMenues. InitVeModel is an override that receives a key and a control model; it fills
 * ListValues only for the keys it recognises. The keys it matches all appear among the controls
 * declared in Init, so the two methods must be kept in step when a control is added or renumbered.
 */
using System.Collections.Generic;
using System.Linq;

using pelveRel;

using dnI18n;

using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;

namespace dnView.ViewModels.Veforms {
	/// <summary>
	/// Holds no fields of its own. Everything it produces goes into the inherited Window and
	/// VeMenues members or into the control models passed to InitVeModel.
	/// </summary>
	internal sealed class VePreisViewModel : BaseVeformsViewModel {
		/// <summary>
		/// Ignores its parameter. Each call builds the whole layout again from scratch and replaces
		/// the previous tab list in one assignment at the end.
		/// </summary>
		public override void Init(object parameter) {
			// The first argument is the window's identifier and the second its localized title.
			// The remaining empty strings and flags are passed through to WindowModel as they
			// stand.
			Window = new WindowModel("vepreis", dnI18n.Properties.Resources._twtvepreis, "", "", "", true, true, true, "", "");

			// Tabs are added in display order, and each receives the controls of one page in the
			// order they are listed.
			var veMenues = new List<VEMenuModel>();

			// First tab. The numeric first argument of each VEControlModel is its key. Separator
			// entries carry no key and split the page into groups. Key 777 is a CheckBox but also
			// gets a list of four calculation choices from InitVeModel, and 2225 gets two choices
			// in the same way. The two DisplayFields take a mask built with new string, which
			// yields fifty 'C' characters. Key 1044's mask is nine '9' characters.
			veMenues.Add(new VEMenuModel(dnI18n.Properties.Resources._tpballgemein, new List<VEControlModel> {
				new VEControlModel(27, ControlTypeCode.TextBox),

				new VEControlModel(482, ControlTypeCode.TextBox),
				new VEControlModel(836, ControlTypeCode.TextBox),
				new VEControlModel(483, ControlTypeCode.TextBox),
				new VEControlModel(2016, ControlTypeCode.TextBox),
				new VEControlModel(1245, ControlTypeCode.TextBox),
				new VEControlModel(29, ControlTypeCode.TextBox),
				new VEControlModel(382, ControlTypeCode.TextBox),
				new VEControlModel(33, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(30, ControlTypeCode.TextBox),
				new VEControlModel(31, ControlTypeCode.TextBox),
				new VEControlModel(1879, ControlTypeCode.TextBox),
				new VEControlModel(927, ControlTypeCode.TextBox),
				new VEControlModel(777, ControlTypeCode.CheckBox, ControlSizeCode.Medium),
				new VEControlModel(32, ControlTypeCode.TextBox),
				new VEControlModel(793, ControlTypeCode.TextBox),
				new VEControlModel(1946, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(789, ControlTypeCode.TextBox),
				new VEControlModel(1915, ControlTypeCode.TextBox),
				new VEControlModel(799, ControlTypeCode.TextBox),
				new VEControlModel(1399, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),

				new VEControlModel(775, ControlTypeCode.DisplayField, ControlSizeCode.Large) { InputMask = new string('C', 50) },
				new VEControlModel(788, ControlTypeCode.DisplayField, ControlSizeCode.Large) { InputMask = new string('C', 50) },
				new VEControlModel(440, ControlTypeCode.TextBox),
				new VEControlModel(455, ControlTypeCode.TextBox),
				new VEControlModel(1044, ControlTypeCode.Spinner, ControlSizeCode.Medium) { InputMask = new string('9', 9) },
				new VEControlModel(208, ControlTypeCode.TextBox),
				new VEControlModel(167, ControlTypeCode.TextBox),
				new VEControlModel(2225, ControlTypeCode.CheckBox, ControlSizeCode.Large)
			}));
			// Second tab. Keys 330, 1188, 292 and 293 here get their choice lists from
			// InitVeModel. ComboBox 1240 carries a "999.99" mask and a "%" suffix but no list from
			// InitVeModel. DisplayFields 196 and 627 share the DialogAction "livkppar". The
			// ListBox entry has no key of its own and nests 1627 and 1633 as its children. The
			// caption of 1633 is a localized string with " -" appended.
			veMenues.Add(new VEMenuModel(dnI18n.Properties.Resources._tpbverkauf, new List<VEControlModel> {
				new VEControlModel(60, ControlTypeCode.TextBox),
				new VEControlModel(861, ControlTypeCode.TextBox),
				new VEControlModel(643, ControlTypeCode.TextBox),
				new VEControlModel(61, ControlTypeCode.TextBox),
				new VEControlModel(1559, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(1188, ControlTypeCode.CheckBox, ControlSizeCode.Medium),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(1228, ControlTypeCode.TextBox),
				new VEControlModel(2063, ControlTypeCode.TextBox),
				new VEControlModel(2214, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(1269, ControlTypeCode.TextBox),
				new VEControlModel(1270, ControlTypeCode.TextBox),
				new VEControlModel(1370, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(2064, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),

				new VEControlModel(330, ControlTypeCode.CheckBox, ControlSizeCode.Medium) { AdditionalText = "%" },
				new VEControlModel(1240, ControlTypeCode.ComboBox, ControlSizeCode.Small) { InputMask = "999.99", AdditionalText = "%" },
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(292, ControlTypeCode.CheckBox, ControlSizeCode.Large, dnI18n.Properties.Resources._tve_26),
				new VEControlModel(293, ControlTypeCode.CheckBox, ControlSizeCode.Large, dnI18n.Properties.Resources._tve_115),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(196, ControlTypeCode.DisplayField, ControlSizeCode.Small) { DialogAction = "livkppar" },
				new VEControlModel(627, ControlTypeCode.DisplayField, ControlSizeCode.Small) { DialogAction = "livkppar" },
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(376, ControlTypeCode.TextBox),
				new VEControlModel(1302, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.TextBlock, ControlSizeCode.Default, dnI18n.Properties.Resources._tgbpositionmengeaendern),
				new VEControlModel(1103, ControlTypeCode.TextBox),
				new VEControlModel(1873, ControlTypeCode.TextBox),
				new VEControlModel(1874, ControlTypeCode.TextBox),
				new VEControlModel(1928, ControlTypeCode.TextBox),
				new VEControlModel(1992, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.TextBlock),
				new VEControlModel(791, ControlTypeCode.TextBox),
				new VEControlModel(776, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(1560, ControlTypeCode.TextBox),
				new VEControlModel(1561, ControlTypeCode.TextBox),
				new VEControlModel(1673, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(1446, ControlTypeCode.TextBox),
				new VEControlModel(1607, ControlTypeCode.TextBox),
				new VEControlModel(1475, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(526, ControlTypeCode.TextBox),
				new VEControlModel(781, ControlTypeCode.TextBox),
				new VEControlModel(792, ControlTypeCode.TextBox),
				new VEControlModel(527, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(ControlTypeCode.ListBox, ControlSizeCode.Default, null, new List<ControlModel> {
					new VEControlModel(1627, ControlTypeCode.TextBox),
					new VEControlModel(1633, ControlTypeCode.ComboBox, ControlSizeCode.Medium, dnI18n.Properties.Resources._tsg_3368 + " -") { InputMask = "999.99", AdditionalText = "%" }
				}),
				new VEControlModel(1870, ControlTypeCode.ComboBox, ControlSizeCode.Medium) { InputMask = "99999999.99" }
			}));
			// Third tab. The first GroupBox holds three ListBox rows with the same shape:
			// CheckBox, ComboBox with a "9999999.99" mask, and CheckBox with "%". Each row's first
			// CheckBox (64, 67, 70) shares one list, and each "%" CheckBox (327, 328, 329)
			// receives the tax-rate list. Only the first row shows a caption on its "%" control;
			// the other two set IsCaptionVisible to false. In the second GroupBox, keys 1230 and
			// 2160 each appear twice within one row, as two different control types.
			veMenues.Add(new VEMenuModel(dnI18n.Properties.Resources._tpbversand2, new List<VEControlModel> {
				new VEControlModel(ControlTypeCode.GroupBox, ControlSizeCode.Default, null, new List<ControlModel> {
					new VEControlModel(ControlTypeCode.ListBox, ControlSizeCode.Default, null, new List<ControlModel> {
						new VEControlModel(64, ControlTypeCode.CheckBox, ControlSizeCode.Medium, dnI18n.Properties.Resources._tsg_111),
						new VEControlModel(66, ControlTypeCode.ComboBox, ControlSizeCode.Medium, " ") { InputMask = "9999999.99" },
						new VEControlModel(327, ControlTypeCode.CheckBox, ControlSizeCode.Medium, dnI18n.Properties.Resources._tsg_535) { AdditionalText = "%" }
					}),
					new VEControlModel(ControlTypeCode.ListBox, ControlSizeCode.Default, null, new List<ControlModel> {
						new VEControlModel(67, ControlTypeCode.CheckBox, ControlSizeCode.Medium, dnI18n.Properties.Resources._tsg_112),
						new VEControlModel(69, ControlTypeCode.ComboBox, ControlSizeCode.Medium, " ") { InputMask = "9999999.99" },
						new VEControlModel(328, ControlTypeCode.CheckBox, ControlSizeCode.Medium) { AdditionalText = "%", IsCaptionVisible = false }
					}),
					new VEControlModel(ControlTypeCode.ListBox, ControlSizeCode.Default, null, new List<ControlModel> {
						new VEControlModel(70, ControlTypeCode.CheckBox, ControlSizeCode.Medium, dnI18n.Properties.Resources._tsg_113),
						new VEControlModel(72, ControlTypeCode.ComboBox, ControlSizeCode.Medium, " ") { InputMask = "9999999.99" },
						new VEControlModel(329, ControlTypeCode.CheckBox, ControlSizeCode.Medium) { AdditionalText = "%", IsCaptionVisible = false }
					})
				}),
				new VEControlModel(1809, ControlTypeCode.TextBox),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(65, ControlTypeCode.DisplayField, ControlSizeCode.Medium, null, null, null, true, "kowaeh"),
				new VEControlModel(496, ControlTypeCode.CheckBox, ControlSizeCode.Medium),
				new VEControlModel(2021, ControlTypeCode.CheckBox, ControlSizeCode.Medium),
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(202, ControlTypeCode.TextBox),
				new VEControlModel(204, ControlTypeCode.TextBox),
				new VEControlModel(203, ControlTypeCode.ComboBox, ControlSizeCode.Small) { InputMask = "999.99", AdditionalText = "%" },
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(883, ControlTypeCode.Spinner, ControlSizeCode.Small) { InputMask = "9" },
				new VEControlModel(884, ControlTypeCode.Spinner, ControlSizeCode.Small) { InputMask = "9" },
				new VEControlModel(ControlTypeCode.Separator),
				new VEControlModel(ControlTypeCode.GroupBox, ControlSizeCode.Default, null, new List<ControlModel> {
					new VEControlModel(ControlTypeCode.ListBox, ControlSizeCode.Default, null, new List<ControlModel> {
						new VEControlModel(1230, ControlTypeCode.TextBox),
						new VEControlModel(1230, ControlTypeCode.ComboBox, ControlSizeCode.Medium) { InputMask = "9999999.99" },
						new VEControlModel(1232, ControlTypeCode.CheckBox, ControlSizeCode.Medium, dnI18n.Properties.Resources._tsg_535) { AdditionalText = "%" }
					}),
					new VEControlModel(ControlTypeCode.ListBox, ControlSizeCode.Default, null, new List<ControlModel> {
						new VEControlModel(2160, ControlTypeCode.TextBox),
						new VEControlModel(2160, ControlTypeCode.DisplayField, ControlSizeCode.Large) { InputMask = new string('C', 254) }
					}),
					new VEControlModel(ControlTypeCode.ListBox, ControlSizeCode.Default, null, new List<ControlModel> {
						new VEControlModel(1231, ControlTypeCode.ComboBox, ControlSizeCode.Medium) { InputMask = "9999999.99" },
						new VEControlModel(1233, ControlTypeCode.CheckBox, ControlSizeCode.Medium, dnI18n.Properties.Resources._tsg_535) { AdditionalText = "%" }
					})
				}),
				new VEControlModel(1254, ControlTypeCode.TextBox),
				new VEControlModel(1113, ControlTypeCode.ComboBox, ControlSizeCode.Medium) { InputMask = "9999999.99" },
				new VEControlModel(1114, ControlTypeCode.ComboBox, ControlSizeCode.Medium) { InputMask = "9999999.99" },
				new VEControlModel(1624, ControlTypeCode.TextBox),
				new VEControlModel(1911, ControlTypeCode.TextBox)
			}));
			// Fourth tab. A captioned TextBlock and an empty TextBlock come before DisplayField
			// 47. Key 47 uses the same long constructor form, with true and "kowaeh", as key 65 on
			// the previous tab.
			veMenues.Add(new VEMenuModel(dnI18n.Properties.Resources._tpbkosten, new List<VEControlModel> {
				new VEControlModel(ControlTypeCode.TextBlock, ControlSizeCode.Default, dnI18n.Properties.Resources._tsg_134),
				new VEControlModel(ControlTypeCode.TextBlock),
				new VEControlModel(47, ControlTypeCode.DisplayField, ControlSizeCode.Small, null, null, null, true, "kowaeh")
			}));
			// Fifth tab. CheckBox 1741 receives three numbered choices from InitVeModel. It is
			// followed by a ComboBox with the same ten-character numeric mask used on the shipping
			// tab.
			veMenues.Add(new VEMenuModel(dnI18n.Properties.Resources._tpbleasing, new List<VEControlModel> {
				new VEControlModel(1741, ControlTypeCode.CheckBox),
				new VEControlModel(1649, ControlTypeCode.ComboBox, ControlSizeCode.Medium) { InputMask = "9999999.99" }
			}));

			// The list is assigned only after all five tabs are complete, so VeMenues never holds
			// a partly built tab list.
			VeMenues = veMenues;
		}

		/// <summary>
		/// Branches on veKey in an if/else chain, so at most one branch runs per call. Any key not
		/// listed leaves veModel unchanged, including its existing ListValues. Keys that share a
		/// branch get equal lists.
		/// </summary>
		protected override void InitVeModel(int veKey, VEControlModel veModel) {
			// 777 is the first-tab CheckBox. Its four entries are localized strings.
			if (veKey == 777) {
				veModel.ListValues = new List<string> {
					dnI18n.Properties.Resources._tcbcalctypalle,
					dnI18n.Properties.Resources._tcbcalctypproz,
					dnI18n.Properties.Resources._tcbcalctypohnel,
					dnI18n.Properties.Resources._tcbcalctypnurl,
				};
			} else if (veKey == 2225) {
				// 2225 is the last control on the first tab. It is given exactly two localized
				// entries.
				veModel.ListValues = new List<string> {
					dnI18n.Properties.Resources._tsg_354,
					dnI18n.Properties.Resources._ttx_2225_beim_editieren_prozentsatz_fixieren
				};
			} else if (veKey == 1188) {
				// Unlike the other branches, these two entries are literal strings, not resources,
				// so they read the same in every language.
				veModel.ListValues = new List<string> { "1", "2" };
			} else if (veKey.In(327, 328, 329, 330, 1232, 1233)) {
				// Covers every CheckBox declared with a "%" suffix: 327 to 330, 1232 and 1233.
				// Each rate is multiplied by 100 and rounded to two decimals; for example, 0.19
				// becomes "19" and 0.075 becomes "7.5". The ToString call without a culture uses
				// the current culture, so the decimal separator can differ, for example "7,5". The
				// list has one entry per rate, in the global's order.
				veModel.ListValues = fenvoBex.Global.SteuerSaetze.Value.Select(x => System.Math.Round(x * 100, 2).ToString());
			} else if (veKey.In(292, 293)) {
				// Two CheckBoxes on the second tab share these three localized entries.
				veModel.ListValues = new List<string> {
					dnI18n.Properties.Resources._tcbnettopreise,
					dnI18n.Properties.Resources._tcbbruttopreise,
					dnI18n.Properties.Resources._tcbprokunde
				};
			} else if (veKey.In(64, 67, 70)) {
				// The first CheckBox of each shipping row shares these four localized entries.
				veModel.ListValues = new List<string> {
					dnI18n.Properties.Resources._tcbmanuell,
					dnI18n.Properties.Resources._tcbprozentual,
					dnI18n.Properties.Resources._tcbpauschal,
					dnI18n.Properties.Resources._tcbautomatisch
				};
			} else if (veKey == 496) {
				// Gives the shipping CheckBox 496 four localized entries.
				veModel.ListValues = new List<string> {
					dnI18n.Properties.Resources._tcbversandbeide,
					dnI18n.Properties.Resources._tcbversandteilen,
					dnI18n.Properties.Resources._tcbversandneu,
					dnI18n.Properties.Resources._tcbversandmaxpos
				};
			} else if (veKey == 2021) {
				// Gives the shipping CheckBox 2021 two localized entries.
				veModel.ListValues = new List<string> {
					dnI18n.Properties.Resources._tsg_1183,
					dnI18n.Properties.Resources._tsg_1101
				};
			} else if (veKey == 1741) {
				// The three entries repeat one localized text with a space and the numbers 1 to 3
				// appended. For example, if the resource text is "X", the entries are "X 1", "X 2"
				// and "X 3".
				veModel.ListValues = new List<string> {
					dnI18n.Properties.Resources._tve_1741 + " 1",
					dnI18n.Properties.Resources._tve_1741 + " 2",
					dnI18n.Properties.Resources._tve_1741 + " 3",
				};
			}
		}
	}
}
