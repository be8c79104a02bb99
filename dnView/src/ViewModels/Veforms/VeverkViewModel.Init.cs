/*
 * Builds the full settings layout for one window. Init sets Window and BlockID, then assembles
 * fifteen VEMenuModel pages in a local list and hands that list to VeMenues in a single assignment
 * at the end. Each page pairs a caption string with a list of VEControlModel entries. Most entries
 * carry only a numeric id; others add a ControlTypeCode, a ControlSizeCode, an input mask, a
 * caption, AdditionalText, visibility flags or a nested option list. Layout entries such as
 * LineBreak, Caption, GroupCaption, OptionGroup and ButtonGroup sit in the same lists as the value
 * controls, so list order alone places them, and four pages are added with no controls at all.
 */
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System.Collections.Generic;

namespace dnView.ViewModels.Veforms
{
	internal sealed partial class VeverkViewModel : BaseVeformsViewModel
	{
		/// <summary>
		/// Init works by assignment only and does not read Window, BlockID or VeMenues first. Each
		/// call creates a new WindowModel and a new menu list, so a second call replaces what the
		/// first built instead of adding to it. Texts taken from Resources, from ExeStart.DDve and
		/// from this class's own caption members are read at the moment Init runs. Those texts are
		/// stored in the models as strings, so a later change to their sources does not reach
		/// models that are already built.
		/// </summary>
		public override void Init(object parameter)
		{
			// The WindowModel is built positionally from the key "veverk", the title from
			// Resources._twtveverk, three empty strings, three true flags and two more empty
			// strings. Their meaning lies in the WindowModel constructor. Count positions
			// carefully when changing one, because swapping two of the strings or two of the flags
			// still compiles.
			Window = new WindowModel(
				"veverk",
				Resources._twtveverk,
				"", "", "", true, true, true, "", "");
			// BlockID is a plain number set once per Init call. Nothing else in this method reads
			// it back, so placing it before or after the menu building makes no difference here.
			BlockID = 2;

			// Pages go into this local list first and are published only at the end, so this
			// method never leaves VeMenues holding a partly filled list. Every VEMenuModel is
			// built from a caption, a control list or null, and a third argument that is null for
			// all fifteen pages. The order of the Add calls is the order in VeMenues: this first
			// page is index 0 and the last one added is index 14.
			var d = new List<VEMenuModel>();

			// The caption of this page joins Resources._tpbfunk with " 1", the same suffix pattern
			// used for the _tpbbuchhalt1, _tpbbuchhalt2 and _tpbwerkst pages; the other pages use
			// the resource text unchanged. Bare ids use the one-argument constructor and leave
			// type and size to its defaults. Entries that need fixed input pass type, size and
			// inputMask, for example 50 and 51 as IntegerValue with "99", and 585 and 1110 as
			// Bitmap with "C". 1273 and 1274 carry "+" and "-" as AdditionalText, and only 1274
			// hides its caption. 68 uses the full positional form: three nulls, true, "kowaeh" and
			// "CCCC".
			d.Add(new VEMenuModel(Resources._tpbfunk + " 1",
				new List<VEControlModel>
				{
					new VEControlModel(113),
					new VEControlModel(52),
					new VEControlModel(1321),
					new VEControlModel(1409),
					new VEControlModel(2049),
					new VEControlModel(1187),
					new VEControlModel(375),
					new VEControlModel(49),
					new VEControlModel(50, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "99"),
					new VEControlModel(51, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "99"),

					new VEControlModel(2023),
					new VEControlModel(2028),

					new VEControlModel(585, ControlTypeCode.Bitmap, ControlSizeCode.Kurz, inputMask: "C"),
					new VEControlModel(1110, ControlTypeCode.Bitmap, ControlSizeCode.Kurz, inputMask: "C"),
					new VEControlModel(ControlTypeCode.LineBreak),	// Zeile umbrechen
					new VEControlModel(53),
					new VEControlModel(931),

					// Zeile umbrechen
					new VEControlModel(ControlTypeCode.LineBreak),

					new VEControlModel(56),
					new VEControlModel(497),
					new VEControlModel(153),
					new VEControlModel(617),
					new VEControlModel(591),
					new VEControlModel(782),

					new VEControlModel(ControlTypeCode.LineBreak),

					new VEControlModel(867, ControlTypeCode.Bitmap, ControlSizeCode.Kurz, inputMask: "C"),
					new VEControlModel(2143, ControlTypeCode.Bitmap, ControlSizeCode.Kurz, inputMask: "C"),
					new VEControlModel(2136, ControlTypeCode.Bitmap, ControlSizeCode.Kurz, inputMask: "C"),

					// Zeile umbrechen
					new VEControlModel(ControlTypeCode.LineBreak),

					new VEControlModel(1926),
					new VEControlModel(592),
					new VEControlModel(982),
					new VEControlModel(1903),
					new VEControlModel(2154),

					new VEControlModel(725),
					new VEControlModel(770),
					new VEControlModel(802),
					new VEControlModel(835),
					new VEControlModel(1313),

					new VEControlModel(417, ControlTypeCode.NumericValue, ControlSizeCode.Kurz) { AdditionalText = "%" },
					new VEControlModel(418, ControlTypeCode.NumericValue, ControlSizeCode.Kurz) { AdditionalText = "%" },
					new VEControlModel(1558),

					new VEControlModel(1273, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "999") { AdditionalText = "+" },
					new VEControlModel(1274, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "999") { AdditionalText = "-", IsCaptionVisible = false },
					new VEControlModel(536),
					new VEControlModel(940),
					new VEControlModel(2032),
					new VEControlModel(961, ControlTypeCode.CheckBox, ControlSizeCode.Mittel),
					new VEControlModel(1340),
					new VEControlModel(1802),

					new VEControlModel(2022, ControlTypeCode.Bitmap),

					new VEControlModel(34),
					new VEControlModel(1555, ControlTypeCode.NumericValue, ControlSizeCode.Kurz),
					new VEControlModel(253),
					new VEControlModel(2108),
					new VEControlModel(560),

					new VEControlModel(804, ControlTypeCode.CheckBox),

					new VEControlModel(1578),
					new VEControlModel(445, ControlTypeCode.CheckBox),
					new VEControlModel(401),
					new VEControlModel(424),
					new VEControlModel(130),
					new VEControlModel(1905),
					new VEControlModel(1906),

					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbalssadrucken),

					new VEControlModel(697),
					new VEControlModel(698),
					new VEControlModel(699),
					new VEControlModel(1238),

					new VEControlModel(ControlTypeCode.Caption),

					new VEControlModel(871),
					new VEControlModel(68, ControlTypeCode.Bitmap, ControlSizeCode.Kurz, null, null, null, true, "kowaeh", "CCCC"),
				},
				null));

			// Second page, captioned directly from Resources._tpbfunktionen2. Masks built with new
			// string are runs of one character: new string('9', 5) is "99999" for 120, 121 and
			// 518, new string('C', 200) is 200 Cs for 633, and new string('C', 40) gives 40 Cs for
			// 528 and 529. Five entries come from CreateKobelSperrModel. 2233 passes a literal
			// string as the second argument, while 1913, 1914, 1076 and 2229 pass null. 460 uses
			// the positional form with true and "ael". The closing OptionGroup holds 395 and 1760
			// in a List<ControlModel>, which accepts these VEControlModel instances.
			d.Add(new VEMenuModel(Resources._tpbfunktionen2,
				new List<VEControlModel>
				{
					new VEControlModel(54),
					new VEControlModel(55),
					new VEControlModel(1417),
					new VEControlModel(243),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(58),
					new VEControlModel(120, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: new string('9', 5)),
					new VEControlModel(121, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: new string('9', 5)),
					new VEControlModel(59),
					new VEControlModel(518, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: new string('9', 5)),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(175),
					new VEControlModel(1109),
					new VEControlModel(1121),
					new VEControlModel(1413),
					new VEControlModel(1190, ControlTypeCode.CheckBox, ControlSizeCode.Mittel),

					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tmzvkpack),

					new VEControlModel(967),
					new VEControlModel(1263),
					new VEControlModel(1241),
					new VEControlModel(2139),
					CreateKobelSperrModel(2233, "Limit überschritten: Belegsperre"),

					new VEControlModel(ControlTypeCode.Caption),

					new VEControlModel(459, ControlTypeCode.NumericValue, ControlSizeCode.Mittel, inputMask: "#####9.99"),
					new VEControlModel(460, ControlTypeCode.IntegerValue, ControlSizeCode.Mittel, null, null, null, true, "ael"),
					new VEControlModel(633, ControlTypeCode.Bitmap, inputMask: new string('C', 200)),
					new VEControlModel(1881),

					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tsg_111),

					new VEControlModel(205),
					new VEControlModel(206),
					new VEControlModel(366),
					new VEControlModel(367),
					new VEControlModel(ControlTypeCode.Caption),
					CreateKobelSperrModel(1913, null),
					CreateKobelSperrModel(1914, null),

					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbemention),

					new VEControlModel(528, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 40)),
					new VEControlModel(529, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 40)),
					CreateKobelSperrModel(1076, null),
					CreateKobelSperrModel(2229, null),

					new VEControlModel(ControlTypeCode.Caption),
					new VEControlModel(819, ControlTypeCode.CheckBox, ControlSizeCode.Lang),
					new VEControlModel(880),
					new VEControlModel(1395),
					new VEControlModel(882),
					new VEControlModel(1396),
					new VEControlModel(1720),
					new VEControlModel(1811),
					new VEControlModel(959, ControlTypeCode.CheckBox, ControlSizeCode.Lang),
					new VEControlModel(2138),
					new VEControlModel(916),
					new VEControlModel(1864),
					new VEControlModel(1054),
					new VEControlModel(955),
					new VEControlModel(1325),

					new VEControlModel(1402),
					new VEControlModel(1476),
					new VEControlModel(1580),
					new VEControlModel(1620),
					new VEControlModel(1609),

					new VEControlModel(ControlTypeCode.LineBreak),

					new VEControlModel(1398),
					new VEControlModel(1942),
					new VEControlModel(2166),

					new VEControlModel(628),
					new VEControlModel(1636),

					new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(395),
						new VEControlModel(1760)
					}),

					new VEControlModel(2098),
				},
				null));

			// Third page. Its caption comes from this class's _funk3Caption member instead of
			// straight from Resources. 1092 is the only StockValue entry and carries a
			// StockControlModel built from StockTypeCode.Bestellung and true. 1073 is typed
			// IndentedGroup and still gets a 50-character C mask. In the first ButtonGroup, Names
			// are assigned by column: "1" and "3" sit in the first OptionGroup and "2" and "4" in
			// the second, so the list order is 1, 3, 2, 4. The second ButtonGroup splits the
			// CreateAngebotstatusBezeichnungModel letters K and A, then B, then P and Z into
			// groups of two, one and two.
			d.Add(new VEMenuModel(_funk3Caption,
				new List<VEControlModel>
				{
					new VEControlModel(94),
					new VEControlModel(89),
					new VEControlModel(90, ControlTypeCode.CheckBox, ControlSizeCode.Lang),
					new VEControlModel(91),
					new VEControlModel(154),
					new VEControlModel(92),
					new VEControlModel(93, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "99") { AdditionalText = Resources._tsg_118 },
					new VEControlModel(1066, ControlTypeCode.CheckBox, ControlSizeCode.Lang),

					new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(879, ControlTypeCode.CheckBox, ControlSizeCode.Lang),
						new VEControlModel(993)
					}),

					new VEControlModel(1702),
					new VEControlModel(1654),
					new VEControlModel(1067),
					new VEControlModel(1812),
					new VEControlModel(1951),
					new VEControlModel(1092, ControlTypeCode.StockValue)
					{
						StockModel = new StockControlModel(StockTypeCode.Bestellung, true)
					},

					new VEControlModel(990),
					new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(891),
						new VEControlModel(1868)
					}),

					new VEControlModel(1060),
					new VEControlModel(1039, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 40)),
					new VEControlModel(1040, ControlTypeCode.IntegerValue, ControlSizeCode.Mittel),

					new VEControlModel(1041),
					new VEControlModel(1904),
					new VEControlModel(1707),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(1034, ControlTypeCode.TaxExemption),
					new VEControlModel(1035, ControlTypeCode.TaxExemption),
					new VEControlModel(2036, ControlTypeCode.Bitmap, ControlSizeCode.Mittel, null, null, null, true, "kokatdo"),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbhtmldateiaufwebserverkopieren),
					new VEControlModel(1070, ControlTypeCode.TaxExemption),

					new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(1071, ControlTypeCode.TaxExemption),
						new VEControlModel(1074),
					}),

					new VEControlModel(1072, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 50)),
					new VEControlModel(1073,
						ControlTypeCode.IndentedGroup,
						ControlSizeCode.Mittel,
						inputMask: new string('C', 50)),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tve_95),
					new VEControlModel(ControlTypeCode.ButtonGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_219) { Name = "1" },
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_221) { Name = "3" }
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_220) { Name = "2" },
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_222) { Name = "4" }
						})
					}),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbve2065),
					new VEControlModel(ControlTypeCode.ButtonGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							CreateAngebotstatusBezeichnungModel(2065, "K"),
							CreateAngebotstatusBezeichnungModel(2068, "A")
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							CreateAngebotstatusBezeichnungModel(2066, "B")
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							CreateAngebotstatusBezeichnungModel(2067, "P"),
							CreateAngebotstatusBezeichnungModel(1990, "Z")
						})
					})
				},
				null));

			// Fourth page, captioned _tpbbuchhalt1 plus " 1". 73 and 1631 take AdditionalText from
			// ExeStart.DDve._ve068VerkaufBetragWaehrung, read when Init runs. 2199 gets its mask
			// "###9.99" through the InputMask initializer, because its constructor call passes
			// only id, type and size. 2204 is the only Certified entry.
			// CreateZahlungsbedingungFuerNeuKundenModel takes no arguments, and CreateKoZbModel is
			// called for 439, 739, 2228 and 2226. 2237 and 2198 receive literal caption strings
			// instead of Resources entries, so their text stays the same whatever Resources holds.
			d.Add(new VEMenuModel(Resources._tpbbuchhalt1 + " 1",
				new List<VEControlModel>
				{
					new VEControlModel(73, ControlTypeCode.NumericValue, ControlSizeCode.Mittel) { AdditionalText = ExeStart.DDve._ve068VerkaufBetragWaehrung },
					new VEControlModel(370, ControlTypeCode.CheckBox, ControlSizeCode.Lang),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tsg_1777),
					new VEControlModel(74),
					new VEControlModel(487),
					new VEControlModel(554),
					new VEControlModel(1872),
					new VEControlModel(ControlTypeCode.Caption),
					new VEControlModel(75),
					new VEControlModel(2124),
					new VEControlModel(179),
					new VEControlModel(76, ControlTypeCode.NumericValue, ControlSizeCode.Kurz) { AdditionalText = "%" },
					new VEControlModel(1631, ControlTypeCode.NumericValue, ControlSizeCode.Kurz) { AdditionalText = ExeStart.DDve._ve068VerkaufBetragWaehrung },
					new VEControlModel(2199, ControlTypeCode.NumericValue, ControlSizeCode.Mittel) { InputMask = "###9.99" },
					new VEControlModel(571),
					new VEControlModel(696),

					new VEControlModel(991),

					new VEControlModel(1320),
					new VEControlModel(81),
					new VEControlModel(80),
					new VEControlModel(1638),
					new VEControlModel(135),
					new VEControlModel(1372),
					new VEControlModel(57, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "999") { AdditionalText = Resources._tsg_472 },
					new VEControlModel(2204, ControlTypeCode.Certified),

					new VEControlModel(983),
					new VEControlModel(984),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tsg_2572),

					new VEControlModel(944),
					new VEControlModel(945),
					new VEControlModel(946),
					new VEControlModel(ControlTypeCode.Caption),
					new VEControlModel(1643),
					new VEControlModel(958),

					CreateZahlungsbedingungFuerNeuKundenModel(),
					CreateKoZbModel(439),
					CreateKoZbModel(739),

					new VEControlModel(ControlTypeCode.LineBreak),
					CreateKoZbModel(2228),
					CreateKoZbModel(2226),
					CreateKobelSperrModel(2227, null),

					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(815),
					new VEControlModel(930),
					new VEControlModel(1466, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "999"),
					new VEControlModel(1594),
					new VEControlModel(2037),
					new VEControlModel(1595),
					new VEControlModel(1071),
					new VEControlModel(2140),
					new VEControlModel(1426),
					new VEControlModel(1637),
					new VEControlModel(1731),
					new VEControlModel(1647),
					new VEControlModel(1680),
					new VEControlModel(ControlTypeCode.Caption),
					new VEControlModel(1969, ControlTypeCode.Bitmap, ControlSizeCode.Lang),
					CreateKobelSperrModel(2025, null),
					new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(2026),
						new VEControlModel(2027)
					}),
					new VEControlModel(2069, ControlTypeCode.Bitmap, ControlSizeCode.Lang),

					new VEControlModel(ControlTypeCode.Caption),

					new VEControlModel(2195),

					new VEControlModel(2237, caption: "Bei Versandart Abholung - keine Prüfung"),

					new VEControlModel(2198, ControlTypeCode.Bitmap, caption: "API-KEY"),
					CreateKobelSperrModel(2196, null),
					new VEControlModel(2197, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "999"),
					new VEControlModel(2208, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "999"),
				},
				null));

			// Fifth page. Its ButtonGroup holds three OptionGroups, and each is a GroupCaption
			// followed by five entries. The first group has 101 to 105, captioned _tsg_420 and
			// then _tsg_32 plus " 1" to " 4". The middle group has an Insulated entry with
			// IsVisible false plus 294 to 297; counting that hidden entry, it also has five after
			// its caption. The last group has 298 to 302. The middle group appends the currency
			// text to its caption, and its values and those of the last group hide their own
			// captions, with masks "######9.99" and "99". 611 and 800 take captions from this
			// class's _schemaKundenBestellNrCaption and _laengeKundenBestellNrCaption.
			d.Add(new VEMenuModel(Resources._tpbbuchhalt2 + " 2",
				new List<VEControlModel>
				{
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tsg_1457),
					new VEControlModel(78),
					new VEControlModel(79, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "9") { AdditionalText = Resources._tsg_1470 },
					new VEControlModel(1272),
					new VEControlModel(1655),
					new VEControlModel(813, caption: Resources._tsg_2268),
					new VEControlModel(994, caption: Resources._tsg_2488),
					new VEControlModel(978, caption: Resources._tsg_2482),
					new VEControlModel(1189, caption: Resources._tsg_2961),
					new VEControlModel(2070, ControlTypeCode.EMailAddress),

					new VEControlModel(ControlTypeCode.ButtonGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.GroupCaption, caption: Resources._tsg_419),
							new VEControlModel(101, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: Resources._tsg_420, inputMask: "99"),
							new VEControlModel(102, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: Resources._tsg_32 + " 1", inputMask: "99"),
							new VEControlModel(103, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: Resources._tsg_32 + " 2", inputMask: "99"),
							new VEControlModel(104, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: Resources._tsg_32 + " 3", inputMask: "99"),
							new VEControlModel(105, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: Resources._tsg_32 + " 4", inputMask: "99"),
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.GroupCaption, caption: Resources._tsg_1611 + " " + ExeStart.DDve._ve068VerkaufBetragWaehrung),
							new VEControlModel(ControlTypeCode.Insulated) { IsVisible = false },
							new VEControlModel(294, ControlTypeCode.NumericValue, ControlSizeCode.Mittel, inputMask: "######9.99") { IsCaptionVisible = false },
							new VEControlModel(295, ControlTypeCode.NumericValue, ControlSizeCode.Mittel, inputMask: "######9.99") { IsCaptionVisible = false },
							new VEControlModel(296, ControlTypeCode.NumericValue, ControlSizeCode.Mittel, inputMask: "######9.99") { IsCaptionVisible = false },
							new VEControlModel(297, ControlTypeCode.NumericValue, ControlSizeCode.Mittel, inputMask: "######9.99") { IsCaptionVisible = false },
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.GroupCaption, caption: Resources._tsg_1612 + " " + Resources._tsg_920),
							new VEControlModel(298, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "99") { IsCaptionVisible = false },
							new VEControlModel(299, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "99") { IsCaptionVisible = false },
							new VEControlModel(300, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "99") { IsCaptionVisible = false },
							new VEControlModel(301, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "99") { IsCaptionVisible = false },
							new VEControlModel(302, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "99") { IsCaptionVisible = false },
						})
					}),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._twtkontoauszug),
					new VEControlModel(710, ControlTypeCode.CheckBox, ControlSizeCode.Lang, caption: Resources._tsg_2252),
					new VEControlModel(608, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: Resources._tsg_2223, inputMask: "99"),
					new VEControlModel(609, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: Resources._tsg_1272, inputMask: "99"),
					new VEControlModel(610, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: Resources._tsg_2222, inputMask: "99"),
					new VEControlModel(1260, ControlTypeCode.CheckBox, ControlSizeCode.Lang, caption: Resources._tsg_723),
					new VEControlModel(1261, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: Resources._tsg_419 + " " + Resources._tsg_96, inputMask: "999"),
					new VEControlModel(1681),
					new VEControlModel(611, ControlTypeCode.Bitmap, ControlSizeCode.Lang, caption: _schemaKundenBestellNrCaption, inputMask: new string('C', 40)),
					new VEControlModel(800, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: _laengeKundenBestellNrCaption, inputMask: "99"),
					new VEControlModel(1625, ControlTypeCode.CheckBox, ControlSizeCode.Lang),
					new VEControlModel(1626),
					new VEControlModel(1965, ControlTypeCode.Common),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tsg_3917),
					new VEControlModel(2200, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "999") { AdditionalText = Resources._tsg_1488 },
					new VEControlModel(2201, ControlTypeCode.CheckBox, ControlSizeCode.Lang),
					new VEControlModel(ControlTypeCode.Caption),
					new VEControlModel(1605, ControlTypeCode.CheckBox, ControlSizeCode.Mittel),
					new VEControlModel(827),
					new VEControlModel(1259),
					new VEControlModel(1401),
					new VEControlModel(1278),
					new VEControlModel(161, ControlTypeCode.NumericValue, ControlSizeCode.Kurz, inputMask: "99.99") { AdditionalText = "%" },
					new VEControlModel(844),
					new VEControlModel(1332),
					CreateKobelSperrModel(1279, null),
					new VEControlModel(385, ControlTypeCode.NumericValue, ControlSizeCode.Mittel, inputMask: "#####9.99"),
				},
				null));

			// Sixth page, from Resources._tpbprovision. The caption of 176 appends " (1-9)" to
			// _tve_176, and its mask is the single character "9". 873, 83 and 84 show _tsg_525 as
			// AdditionalText, with masks "999", "9999" and "999". The GroupCaption _tsg_526 comes
			// right before 83. The closing OptionGroup pairs numeric 106, suffixed with the
			// currency text like 107, with integer 84.
			d.Add(new VEMenuModel(Resources._tpbprovision,
				new List<VEControlModel>
				{
					new VEControlModel(176, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, caption: Resources._tve_176 + " (1-9)", inputMask: "9"),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(574),
					new VEControlModel(873, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "999") { AdditionalText = Resources._tsg_525 },
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(825),
					new VEControlModel(928),
					new VEControlModel(87),
					new VEControlModel(2017),
					new VEControlModel(1050),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(82),
					new VEControlModel(107, ControlTypeCode.NumericValue, ControlSizeCode.Mittel) { AdditionalText = ExeStart.DDve._ve068VerkaufBetragWaehrung },
					new VEControlModel(ControlTypeCode.GroupCaption, caption: Resources._tsg_526),
					new VEControlModel(83, ControlTypeCode.IntegerValue, ControlSizeCode.Mittel, inputMask: "9999") { AdditionalText = Resources._tsg_525 },
					new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(106, ControlTypeCode.NumericValue, ControlSizeCode.Mittel) { AdditionalText = ExeStart.DDve._ve068VerkaufBetragWaehrung },
						new VEControlModel(84, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "999") { AdditionalText = Resources._tsg_525 }
					}),
				},
				null));

			// Seventh page, _tpbwerkst plus " 1". 816 uses the positional form with true and
			// "lief". Under the _tgbwastatusautomatisch caption, five entries come from
			// CreateStatusWerkstattModel (637, 638, 918, 1806, 2090). Under _tgbwerswabearbeiten,
			// plain 639 is followed by three CreateTxtKFehlerModel entries for 640 to 642. The six
			// Bitmap entries under _tsg_171, 754 through 780, each get size Lang and a
			// 50-character C mask. A caption-less Caption precedes 2058 and 2172, and the mask
			// "99999" for 2172 is written out rather than built with new string.
			d.Add(new VEMenuModel(Resources._tpbwerkst + " 1",
				new List<VEControlModel>
				{
					new VEControlModel(88),
					new VEControlModel(456, ControlTypeCode.CheckBox, ControlSizeCode.Mittel),
					new VEControlModel(457, ControlTypeCode.CheckBox, ControlSizeCode.Mittel),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(44),
					new VEControlModel(387),
					new VEControlModel(399),
					new VEControlModel(511),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(539),
						new VEControlModel(1412)
					}),

					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(561),
					new VEControlModel(687),
					new VEControlModel(727),
					new VEControlModel(765),
					new VEControlModel(766),
					new VEControlModel(769),
					new VEControlModel(733),
					new VEControlModel(2109),
					new VEControlModel(656),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(708),
					new VEControlModel(768),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(731),
					new VEControlModel(757),
					new VEControlModel(823),
					new VEControlModel(1805),
					new VEControlModel(1935),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(809),
					new VEControlModel(759, ControlTypeCode.CheckBox, ControlSizeCode.Mittel),
					new VEControlModel(816, ControlTypeCode.IntegerValue, ControlSizeCode.Mittel, null, null, null, true, "lief"),
					new VEControlModel(131),
					new VEControlModel(398),
					new VEControlModel(824),
					new VEControlModel(773),
					new VEControlModel(1314),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbwastatusautomatisch),
					CreateStatusWerkstattModel(637),
					CreateStatusWerkstattModel(638),
					CreateStatusWerkstattModel(918),
					CreateStatusWerkstattModel(1806),
					CreateStatusWerkstattModel(2090),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbwerswabearbeiten),
					new VEControlModel(639),
					CreateTxtKFehlerModel(640),
					CreateTxtKFehlerModel(641),
					CreateTxtKFehlerModel(642),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tsg_171),
					new VEControlModel(754, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 50)),
					new VEControlModel(755, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 50)),
					new VEControlModel(756, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 50)),
					new VEControlModel(758, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 50)),
					new VEControlModel(764, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 50)),
					new VEControlModel(780, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 50)),
					new VEControlModel(ControlTypeCode.Caption),
					new VEControlModel(2058, ControlTypeCode.Bitmap),
					new VEControlModel(2172, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: "99999"),
				},
				null));

			// Eighth page, _tpbwerkst2. Its ButtonGroup holds nine OptionGroups of OptionButtons
			// whose Name strings run by column: group k holds Name k and Name k + 8. For example,
			// the first group holds "1" and "9", the eighth holds "8" and "16", and the ninth
			// holds only "17". Read in list order the Names go 1, 9, 2, 10 and so on, so a
			// button's Name and its place in the list differ. Six CreateVersandartModel entries
			// follow, split by the captions _tgbve1728 and _tgbve2059 and one LineBreak.
			d.Add(new VEMenuModel(Resources._tpbwerkst2,
				new List<VEControlModel>
				{
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbpflichtfelder),
					new VEControlModel(ControlTypeCode.ButtonGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_226) { Name = "1" },
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_2122) { Name = "9" }
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_87) { Name = "2" },
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tve_754) { Name = "10" }
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_227) { Name = "3" },
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_168) { Name = "11" }
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tve_758) { Name = "4" },
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_385) { Name = "12" }
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_285) { Name = "5" },
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_53) { Name = "13" }
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_229) { Name = "6" },
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tve_780) { Name = "14" }
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_86) { Name = "7" },
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_232) { Name = "15" }
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_87) { Name = "8" },
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_233) { Name = "16" }
						}),
						new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.OptionButton, caption: Resources._tsg_234) { Name = "17" }
						})
					}),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbve1728),
					CreateVersandartModel(1728),
					CreateVersandartModel(1739),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbve2059),
					CreateVersandartModel(2059),
					CreateVersandartModel(2060),
					new VEControlModel(ControlTypeCode.LineBreak),
					CreateVersandartModel(2061),
					CreateVersandartModel(2062),
				}, null));

			// Ninth page, _tpbproduktion3. It holds plain ids from the 472 to 495 range arranged
			// by LineBreak entries. 2097 is the only entry given an explicit type, a CheckBox of
			// size Lang.
			d.Add(new VEMenuModel(Resources._tpbproduktion3,
				new List<VEControlModel>
				{
					new VEControlModel(472),
					new VEControlModel(473),
					new VEControlModel(474),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(475),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(476),
					new VEControlModel(2097, ControlTypeCode.CheckBox, ControlSizeCode.Lang),
					new VEControlModel(491),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(492),
					new VEControlModel(493),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(494),
					new VEControlModel(495),
					new VEControlModel(ControlTypeCode.LineBreak),
					new VEControlModel(477),
					new VEControlModel(478),
				}, null));

			// These four pages are added with a caption and null for the control list, so Init
			// gives them no controls. They still take up positions: counting from 0, this page is
			// index 9 and the _tpbautomatik page after them is index 13. Removing or reordering
			// any of the four shifts every later page.
			d.Add(new VEMenuModel(Resources._tpbbestaende, null, null));
			// Index 10, again a caption only.
			d.Add(new VEMenuModel(Resources._tpbdrucken, null, null));
			// Index 11 uses Resources._tpbdrucken3 unchanged; the next line derives its own
			// caption from the same resource.
			d.Add(new VEMenuModel(Resources._tpbdrucken3, null, null));
			// String.Replace(char, char) swaps every '2' in the text for '3', not only the last
			// one. For example, "Page 2" becomes "Page 3", while "12 / 2" becomes "13 / 3". If the
			// resource text has no '2', this caption comes out identical to the one on the
			// previous line.
			d.Add(new VEMenuModel(Resources._tpbdrucken3.Replace('2','3'), null, null));

			// Page at index 13. Most free-text entries here are Bitmap, size Lang, with a mask of
			// 254 Cs from new string('C', 254). 2002 to 2005 and 2007 to 2010 also get captions
			// that join their own _tve_ text, a space and _tsg_2495. new string('9', 3) gives
			// "999" for 1177, 1178 and the OptionGroup pair 1180 and 1960. Two caption-less
			// Caption entries stand back to back after 1173, and 1184 is typed TaxExemption.
			d.Add(new VEMenuModel(Resources._tpbautomatik,
				new List<VEControlModel>
				{
					new VEControlModel(1059),
					new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbbelegstatus),

					new VEControlModel(1171),
					new VEControlModel(1172),
					new VEControlModel(1173),
					new VEControlModel(ControlTypeCode.Caption),

					new VEControlModel(ControlTypeCode.Caption),

					new VEControlModel(1170),
					new VEControlModel(522),

					new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(615),
						new VEControlModel(1764)
					}),

					new VEControlModel(1175),
					new VEControlModel(1297),
					new VEControlModel(1708),

					new VEControlModel(1107, ControlTypeCode.CheckBox, ControlSizeCode.Mittel),
					new VEControlModel(509, ControlTypeCode.CheckBox, ControlSizeCode.Mittel),

					new VEControlModel(1177, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: new string('9', 3)),
					new VEControlModel(1597, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),

					new VEControlModel(2002, ControlTypeCode.Bitmap, ControlSizeCode.Lang,
						caption: Resources._tve_2002 + " " + Resources._tsg_2495,
						inputMask: new string('C', 254)),
					new VEControlModel(2003, ControlTypeCode.Bitmap, ControlSizeCode.Lang,
						caption: Resources._tve_2003 + " " + Resources._tsg_2495,
						inputMask: new string('C', 254)),
					new VEControlModel(2004, ControlTypeCode.Bitmap, ControlSizeCode.Lang,
						caption: Resources._tve_2004 + " " + Resources._tsg_2495,
						inputMask: new string('C', 254)),
					new VEControlModel(2005, ControlTypeCode.Bitmap, ControlSizeCode.Lang,
						caption: Resources._tve_2005 + " " + Resources._tsg_2495,
						inputMask: new string('C', 254)),
					new VEControlModel(2006),
					new VEControlModel(1967, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),
					new VEControlModel(1968, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),

					new VEControlModel(ControlTypeCode.Caption),

					new VEControlModel(ControlTypeCode.OptionGroup, optionButtons: new List<ControlModel>
					{
						new VEControlModel(1180, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: new string('9', 3)),
						new VEControlModel(1960, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: new string('9', 3))
					}),

					new VEControlModel(1184, ControlTypeCode.TaxExemption),

					new VEControlModel(ControlTypeCode.Caption),

					new VEControlModel(521),
					new VEControlModel(1179),
					new VEControlModel(1326),
					new VEControlModel(1176),
					new VEControlModel(1178, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: new string('9', 3)),

					new VEControlModel(1883, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),
					new VEControlModel(2007, ControlTypeCode.Bitmap, ControlSizeCode.Lang,
						caption: Resources._tve_2007 + " " + Resources._tsg_2495,
						inputMask: new string('C', 254)),
					new VEControlModel(2008, ControlTypeCode.Bitmap, ControlSizeCode.Lang,
						caption: Resources._tve_2008 + " " + Resources._tsg_2495,
						inputMask: new string('C', 254)),
					new VEControlModel(2009, ControlTypeCode.Bitmap, ControlSizeCode.Lang,
						caption: Resources._tve_2009 + " " + Resources._tsg_2495,
						inputMask: new string('C', 254)),
					new VEControlModel(2010, ControlTypeCode.Bitmap, ControlSizeCode.Lang,
						caption: Resources._tve_2010 + " " + Resources._tsg_2495,
						inputMask: new string('C', 254)),
					new VEControlModel(2011),
					new VEControlModel(2012),

					new VEControlModel(ControlTypeCode.Caption),
				},
				null));

			// Last page, index 14, which starts with a caption-less Caption entry. "Filter ODER"
			// is a literal caption, not a Resources entry. 2055, 2107 and 1762 use the positional
			// form with true and the strings "kokz", "invebelstor" and "kobelsperr"; 2107 is the
			// only Combobox. new string('9', 9) makes a nine-digit mask for 1675, and new
			// string('C', 10) makes ten-character masks for 1677, 1676 and 2231. The list ends
			// with 2232, typed BoxCode.
			d.Add(new VEMenuModel(Resources._tpbautomatik2,
				new List<VEControlModel>
					{
						new VEControlModel(ControlTypeCode.Caption),

						new VEControlModel(1889),

						new VEControlModel(ControlTypeCode.Caption, caption: Resources._tgbbelegstatus),

						new VEControlModel(1895),
						new VEControlModel(1896),
						new VEControlModel(1897),
						new VEControlModel(1898, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),
						new VEControlModel(1899),
						new VEControlModel(ControlTypeCode.Caption),
						new VEControlModel(ControlTypeCode.Caption, caption: "Filter ODER"),
						new VEControlModel(1890, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),
						new VEControlModel(1891, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),
						new VEControlModel(1892, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),
						new VEControlModel(ControlTypeCode.Caption),
						new VEControlModel(1893, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),

						new VEControlModel(1894),
						new VEControlModel(1900),

						new VEControlModel(1901, ControlTypeCode.CheckBox, ControlSizeCode.Mittel),
						new VEControlModel(ControlTypeCode.Caption),
						new VEControlModel(ControlTypeCode.Caption),
						new VEControlModel(2050),
						new VEControlModel(2051, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: new string('9', 3)),
						new VEControlModel(2052, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),
						new VEControlModel(2053, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),
						new VEControlModel(2054, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),
						new VEControlModel(2055, ControlTypeCode.Bitmap, ControlSizeCode.Mittel, null, null, null, true, "kokz"),
						new VEControlModel(2107, ControlTypeCode.Combobox, ControlSizeCode.Mittel, null, null, null, true, "invebelstor"),
						new VEControlModel(ControlTypeCode.Caption),
						new VEControlModel(420),
						new VEControlModel(ControlTypeCode.LineBreak),
						new VEControlModel(1689),
						new VEControlModel(1690, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: new string('9', 3)),
						new VEControlModel(1762, ControlTypeCode.Bitmap, ControlSizeCode.Mittel, null, null, null, true, "kobelsperr"),
						new VEControlModel(ControlTypeCode.LineBreak),

						new VEControlModel(1674),
						new VEControlModel(1675, ControlTypeCode.IntegerValue, ControlSizeCode.Mittel, inputMask: new string('9', 9)),
						new VEControlModel(1677, ControlTypeCode.Bitmap, ControlSizeCode.Mittel, inputMask: new string('C', 10)),
						new VEControlModel(1676, ControlTypeCode.Bitmap, ControlSizeCode.Mittel, inputMask: new string('C', 10)),
						new VEControlModel(ControlTypeCode.LineBreak),

						new VEControlModel(1185),
						new VEControlModel(1186, ControlTypeCode.IntegerValue, ControlSizeCode.Kurz, inputMask: new string('9', 3)),
						new VEControlModel(1323),
						new VEControlModel(2141),
						new VEControlModel(2134, ControlTypeCode.Bitmap, ControlSizeCode.Lang, inputMask: new string('C', 254)),
						new VEControlModel(2230),
						new VEControlModel(2231, ControlTypeCode.Bitmap, ControlSizeCode.Mittel, inputMask: new string('C', 10)),
						new VEControlModel(2232, ControlTypeCode.BoxCode),
					}, null));

			// Publishes the finished list in one assignment, after every page has been built. It
			// holds eleven pages with controls and four without, fifteen in all, in the order of
			// the Add calls above.
			VeMenues = d;
		}
	}
}
