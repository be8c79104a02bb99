/*
 * Builds the layout of this settings window as a fixed tree of menus. Each menu is a list of
 * control models, optionally with submenus and radio containers that hold groups of controls.
 * Controls created with a numeric id are handled by key in InitVeModel and by VEID in
 * OnVeValueChanged. Controls created with only a caption usually carry a Name and are matched by
 * caption there. The hint names _hinweis1 to _hinweis4, the "#Route#" button parameter and the
 * position of the general menu are relied on by those handlers, so they must change together. Once
 * the tree is assigned, Init creates the standard-dimension preset and stores the callback that
 * runs three validators after presets load.
 */
using pelveRel;
using pelveRel.DDFactory;
using fenvoBex;
using garraTro.Enums;
using garraTro.Enums.Mention;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Windows.Documents;
using Action = System.Action;

namespace dnView.ViewModels.Veforms;

internal sealed partial class VesammViewModel : BaseVeformsViewModel
{
	/// <summary>
	/// Builds everything in one pass: window identity, block id, the complete menu tree, the
	/// standard-dimension preset and the after-load callback. The handlers look controls up in the
	/// menus assigned here: VeMenues.First() for the Drittland preset and GetHinweisControl for the
	/// four hint texts. Those lookups therefore depend on Init having run first.
	/// </summary>
	public override void Init(object? parameter)
	{
		// Window and BlockID are set before the menus are built. If Init runs again, these
		// assignments and the ones at the end replace the earlier values rather than adding to
		// them.
		Window = new("vesamm", Resources._twtvesamm);

		BlockID = 2;

		// Menu order matters: OnVeValueInitialized takes VeMenues.First() to find the Drittland
		// control, so the general menu must stay first and keep that control. Each Checkbox_1
		// control here has a matching branch in InitVeModel that supplies its entries, so a new
		// Checkbox_1 control needs its own branch there. Caption-only controls, such as the
		// _tsg_4039 field named ve2122_Update_dsbedlago or the three ve1090_ position fields, are
		// routed by caption in OnVeValueChanged. Changing their caption resource therefore changes
		// where their edits go.
		var list = new List<VEMenuModel>
		{
			new(
				Resources._tpballgemein,
				new List<VEControlModel>
				{
					new(842, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(515, ControlTypeCode.CentralCheckbox, ControlSizeCode.Small),
					new(1386, ControlTypeCode.CentralCheckbox, ControlSizeCode.Small),
					new(618, ControlTypeCode.CentralCheckbox, ControlSizeCode.Small),
					new(1218, ControlTypeCode.Decimal, ControlSizeCode.IntSmall, null, null, null, true, "kovart", "999"),
					new(774, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1858, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1080, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1859, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(601, ControlTypeCode.Checkbox_1, ControlSizeCode.None),
					new(602, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(ControlTypeCode.Decimal, ControlSizeCode.IntSmall, Resources._tsg_4039)
						   {
							   AdditionalText = Resources._tsg_998,
							   InputMask = "99999",
							   Name = "ve2122_Update_dsbedlago"
						   },
					new(2039, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1793, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(564, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1061, ControlTypeCode.Checkbox_1, ControlSizeCode.None),
					new(1277, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(506, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1108, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(503, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(ControlTypeCode.Checkbox_1, ControlSizeCode.Small, Resources._ttx_rechnung_drittland)
					{
						Name = "ve503_Drittland", FoxProStartIndex = true
					},
					new(2242, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true,
						"KOBELSPERR", ">" + new string('C', 3)),
					new(1464, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(624, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(694, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(853, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(626, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(619, ControlTypeCode.CentralCheckbox, ControlSizeCode.None)
					{
						IsVisible = false
					},
					new(701, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(620, ControlTypeCode.Decimal, ControlSizeCode.IntSmall, null, null, null, true, null,
							   "999")
						   {
							   AdditionalText = Resources._tsg_998
						   },
					new(1465, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(1808, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(ControlTypeCode.Label, ControlSizeCode.Small,
						Resources._ttx_hinweis_sammeln),
					new(ControlTypeCode.Radio, ControlSizeCode.Small, null,
						new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(1441, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
									new VEControlModel(1722, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
								}),
						}),
					new(ControlTypeCode.Label, ControlSizeCode.Small,
						Resources._ttx_hinweis_packen),
					new(ControlTypeCode.Radio, ControlSizeCode.Small, null,
						new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(1442, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
									new VEControlModel(ControlTypeCode.String, ControlSizeCode.Small, "_")
									{
										InputMask = new string('C', 13),
										Name = _hinweis1
									},
								})
							{
								// The group and the 13-character text field inside it both carry
								// the name _hinweis1. The hint callbacks reach the field through
								// GetHinweisControl(_hinweis1) and map it to the first slot,
								// offsets 0 to 12, of the value stored under id 1907. The slot
								// width there is a literal 13. A 14-character first hint would
								// therefore push the second one to start at offset 14, while
								// loading still reads the second slot from offset 13.
								Name = _hinweis1
							},

							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(1723, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
									new VEControlModel(ControlTypeCode.String, ControlSizeCode.Small, "_")
									{
										InputMask = new string('C', 13),
										Name = _hinweis2
									},
								})
							{
								// Second hint, with the same naming pattern as _hinweis1, mapped
								// to offsets 13 to 25 of the 1907 value. For example, if
								// characters 13 to 25 of the stored value hold "Box" followed by
								// ten spaces, Trim loads "Box" into this field.
								Name = _hinweis2
							},

							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(1724, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
									new VEControlModel(ControlTypeCode.String, ControlSizeCode.Small, "_")
									{
										InputMask = new string('C', 13),
										Name = _hinweis3
									},
								})
							{
								// Third hint, at offsets 26 to 38 of the 1907 value. A null field
								// is saved as 13 spaces, so the fourth slot still begins at 39,
								// and an all-space slot loads back as an empty string. If all four
								// slots are blank, OnHinweiseRequestComplete assigns nothing at
								// all.
								Name = _hinweis3
							},

							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(1725, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
									new VEControlModel(ControlTypeCode.String, ControlSizeCode.Small, "_")
									{
										InputMask = new string('C', 13),
										Name = _hinweis4
									},
								})
							{
								// Fourth hint, at offsets 39 to 51, the last of the 52 characters
								// that OnHinweiseRequestToSave builds. The order of the four names
								// in the save and load handlers, not the order of these groups,
								// decides which slot each field uses.
								Name = _hinweis4
							},
						})
					{
						// This radio container holds the four hint groups. Each group pairs an
						// id-based checkbox (1442, 1723, 1724 or 1725) with a text field captioned
						// "_". The checkboxes have their own ids; the four text fields have none
						// and travel together as the single value saved under id 1907.
						Name = _hinweisGroup
					},
					new(ControlTypeCode.Decimal, ControlSizeCode.Small, Resources._ttx_rg_inland_ab_x_pos)
					{
						AdditionalText = Resources._ttx_ab_x_pos_drucken,
						InputMask = "999",
						Name = "ve1090_RGPosInland"
					},
					new(ControlTypeCode.Decimal, ControlSizeCode.Small, Resources._ttx_rg_egausland_ab_x_pos)
					{
						AdditionalText = Resources._ttx_ab_x_pos_drucken,
						InputMask = "999",
						Name = "ve1090_RGPosEGAusland"
					},
					new(ControlTypeCode.Decimal, ControlSizeCode.Small, Resources._ttx_rg_drittland_ab_x_pos)
					{
						AdditionalText = Resources._ttx_ab_x_pos_drucken,
						InputMask = "999",
						Name = "ve1090_RGPosDrittland"
					},
				}
			),
			new(
				Resources._tpbabwicklung + " 1",
				new List<VEControlModel>
				{
					new(702, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(1257, ControlTypeCode.Financial, ControlSizeCode.Small, null, null, null, true, null,
						"999.999"),
					new(753, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(767, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(794, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(577, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(500, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(1857, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(612, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(629, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(568, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(567, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(703, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1567, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1568, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1854, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(2038, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(541, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1089, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(ControlTypeCode.Radio, ControlSizeCode.Small, null,
						new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null, new List<ControlModel>
							{
								new VEControlModel(1819, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
								new VEControlModel(1820, ControlTypeCode.Financial, ControlSizeCode.Small, null, null, null,
										   true, null,
										   "9999999.999"),
							}, null, true),
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null, new List<ControlModel>
							{
								new VEControlModel(1821, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
								new VEControlModel(1822, ControlTypeCode.Financial, ControlSizeCode.Small, null, null, null,
										   true, null,
										   "9999999.999"),
							}, null, true),
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null, new List<ControlModel>
							{
								new VEControlModel(1823, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
								new VEControlModel(1824, ControlTypeCode.Financial, ControlSizeCode.Small, null, null, null,
										   true, null,
										   "9999999.999"),
							}, null, true),
						}, null, true),
					new(841, ControlTypeCode.Decimal, ControlSizeCode.Small, null, null, null, true, null,
						"9999999"),
					new(543, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(669, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(542, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(621, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1909, ControlTypeCode.Checkbox_1, ControlSizeCode.Small,null,null,null,true,null,null, false),
					new(ControlTypeCode.Label, ControlSizeCode.IntSmall, Resources._ttxve1957_1958),
					new(ControlTypeCode.Text, ControlSizeCode.Small, Resources._tve_1957),
					new(ControlTypeCode.Text, ControlSizeCode.Small, Resources._tve_1958),
					new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_695)
					{
						Value = Resources._tsg_3767
					},
					new(2162, ControlTypeCode.Decimal, ControlSizeCode.Small, null, null, null, true, null, "999")
					{
						IsVisible = KlinkhammerIsVisible(),
					},
					new(2211, ControlTypeCode.Decimal, ControlSizeCode.Small, null, null, null, true, null, "999")
					{
						IsVisible = KlinkhammerIsVisible(),
					},
					new(2163, ControlTypeCode.Decimal, ControlSizeCode.Small, null, null, null, true, null,
						new string('9', 20))
					{
						IsVisible = KlinkhammerIsVisible(),
					},
					new(ControlTypeCode.Decimal, ControlSizeCode.Small, Resources._tsg_4031)
					{
						IsVisible = KlinkhammerIsVisible(),
						Name = "ve2122_KlinkhammerAutomatikAnzahl",
						InputMask = "99999",
					},
				}
			),
			new(
				Resources._tpbabwicklung2 + " 2",
				new List<VEControlModel>
				{
					new(622, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1834, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1062, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1226, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(2034, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, "kokatar",
						">" + new string('C', 10)),
					new(1227, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1877, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1319, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1833, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(855, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(856, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(707, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(2144, ControlTypeCode.Decimal, ControlSizeCode.IntSmall, null, null, null, true, "KOSAMMPR",
						"9999")
					{
						AdditionalText = Resources._tsg_4043
					},
					new(613, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(517, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(598, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(599, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(588, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(502, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(501, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(634, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(700, ControlTypeCode.Financial, ControlSizeCode.Small,null,null,null,true,null,"999.999")
					{
						AdditionalText = "KG",
					},
					new(854, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1068, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1079, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(1091, ControlTypeCode.Checkbox_2, ControlSizeCode.Small,
						"Aufträge packen: Sollgewicht zur Prüfung anhand VFP ermitteln"),
					new(1093, ControlTypeCode.Checkbox_2, ControlSizeCode.Small,
						"Aufträge packen: Sollgewicht zur Prüfung nicht anzeigen"),
					new(1855, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1612, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(837, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1444, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1852, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1853, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(572, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(586, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(695, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(706, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(705, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(1611, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1219, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1588, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1591, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1592, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1882, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(644, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(576, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(499, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(505, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(553, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(704, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1908, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(603, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(606, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(590, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(786, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(787, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1902, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(838, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(839, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(ControlTypeCode.Radio, ControlSizeCode.Small, null,
						new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(1084, ControlTypeCode.String, ControlSizeCode.Small,
								null, null, null, true,
								null, new string('C', 254)),
									new VEControlModel(1086, ControlTypeCode.String, ControlSizeCode.IntSmall,
								Resources._tsg_273, null, null, true, "komailtxt",
								   new string('C', 20)),
								}),
						}),
				}
			),
			new(
				Resources._tpbkommissionierliste,
				new List<VEControlModel>
				{
					new(2203, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall)
					{
						// Control 2203 is enabled only while ExeStart.DDlizenz.Mo56Dat is at or
						// after the current time; a Mo56Dat in the past makes the comparison false
						// and disables the control. The check runs once, while Init builds the
						// list, so a date passing while the window stays open does not change it.
						// The IsVisible values computed for 2162, 2211, 2163 and the ve2122_
						// automatic-count field are likewise fixed when Init runs.
						IsDisabled = !(ExeStart.DDlizenz.Mo56Dat >= DateTime.Now)
					},
					new(1353, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(1467, ControlTypeCode.Checkbox_1, ControlSizeCode.Small)
					{
						AdditionalText = Resources._tsg_1470
					},
					new(1468, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1856, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(1551, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1550, ControlTypeCode.FilePath, ControlSizeCode.Small),
					new(1164, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1473, ControlTypeCode.Decimal, ControlSizeCode.Small, null, null, null, true, null, "9999999"),
					new(1876, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1078, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1549, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
				}
			),
			new(
				Resources._tpbversand,
				new List<VEControlModel>
				{
					new(1303, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1328, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1816, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(709, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(1137, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(826, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(593, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(594, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(595, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(596, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small,
						Resources._ttx_zollinhalt_ael_editieren)
					{
						Name = "ve1090_ZollEditPos"
					},
					new(604, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(605, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(635, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(668, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(935, ControlTypeCode.Decimal, ControlSizeCode.Small, null, null, null, true, null, "999")
					{
						AdditionalText = Resources._tsg_998
					},
					new(2171, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, "KOBELSPERR", ">" + new string('C', 3)),
					new(573, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(797, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(667, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(589, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(2132, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
					new(2133, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(ControlTypeCode.String, ControlSizeCode.Small, _apiGoolge)
					{
						InputMask = new string('C', 254), Name = "ApiKey"
					},
					new(2235, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 80)),
					new(2236, ControlTypeCode.Decimal, ControlSizeCode.IntSmall, null, null, null, true, null, "99"),
					new(1149, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(ControlTypeCode.Radio, ControlSizeCode.Small, null,
						new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(ControlTypeCode.Text, ControlSizeCode.Small, Resources._tsg_4006 + " (cm)"),
									new VEControlModel(ControlTypeCode.Financial, ControlSizeCode.IntSmall, Resources._tsg_2320),
									new VEControlModel(ControlTypeCode.Financial, ControlSizeCode.IntSmall, Resources._tsg_691),
									new VEControlModel(ControlTypeCode.Financial, ControlSizeCode.IntSmall, Resources._tsg_690),
								}, null, true),

							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(ControlTypeCode.Text, ControlSizeCode.Small, Resources._tve_1140)
									{ IsVisible = false }
									,
									new VEControlModel(1140, ControlTypeCode.Financial, ControlSizeCode.IntSmall, "_",
											null, null, true, null, "999.9")
									{ IsVisible = false }
									,
									new VEControlModel(1141, ControlTypeCode.Financial, ControlSizeCode.IntSmall, "_",
											null, null, true, null, "999.9")
									{ IsVisible = false },
									new VEControlModel(1142, ControlTypeCode.Financial, ControlSizeCode.IntSmall, "_",
											null, null, true, null, "999.9")
									{ IsVisible = false },
								}),

							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(ControlTypeCode.Text, ControlSizeCode.Small, Resources._tve_1143)
									{ IsVisible = false },
									new VEControlModel(1143, ControlTypeCode.Financial, ControlSizeCode.IntSmall, "_",
											null, null, true, null, "999.9")
									{ IsVisible = false },
									new VEControlModel(1144, ControlTypeCode.Financial, ControlSizeCode.IntSmall, "_",
											null, null, true, null, "999.9")
									{ IsVisible = false },
									new VEControlModel(1145, ControlTypeCode.Financial, ControlSizeCode.IntSmall, "_",
											null, null, true, null, "999.9")
									{ IsVisible = false },
								}),

							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(ControlTypeCode.Text, ControlSizeCode.Small, Resources._tve_1146)
									{ IsVisible = false },
									new VEControlModel(1146, ControlTypeCode.Financial, ControlSizeCode.IntSmall, "_",
											null, null, true, null, "999.9")
									{ IsVisible = false },
									new VEControlModel(1147, ControlTypeCode.Financial, ControlSizeCode.IntSmall, "_",
											null, null, true, null, "999.9")
									{ IsVisible = false },
									new VEControlModel(1148, ControlTypeCode.Financial, ControlSizeCode.IntSmall, "_",
											null, null, true, null, "999.9")
									{ IsVisible = false },
								}),

						}),

				}
			),
			new(
				_cs5,
				new List<VEControlModel>
				{
					new(544, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(545, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 100)),
					new(546, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 100)),
					new(1770, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1878, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
				}
			),
			new(
				_dhl,
				new List<VEControlModel>
				{
					new(ControlTypeCode.Label, ControlSizeCode.Small,
						_dhl.Replace("_", string.Empty) + " " + Resources._tsg_4113),
					new(ControlTypeCode.Text, ControlSizeCode.Small, Resources._tgbupsabs),
					new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tve_1980)
					{
						InputMask = new string('C', 254), Name = "Name"
					},
					new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tve_1984)
					{
						InputMask = new string('C', 254), Name = "Email"
					},
					new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tve_1989)
					{
						InputMask = new string('C', 254), Name = "Telefon"
					},
					new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tve_1981)
					{
						InputMask = new string('C', 254), Name = "Adresszeile1"
					},
					new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tve_1982)
					{
						InputMask = new string('C', 254), Name = "Adresszeile2"
					},
					new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tve_1985)
					{
						InputMask = new string('C', 254), Name = "Ort"
					},
					new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tve_1987)
					{
						InputMask = new string('C', 254), Name = "Plz"
					},
					new(ControlTypeCode.Radio, ControlSizeCode.Small, null,
						new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(ControlTypeCode.String, ControlSizeCode.IntSmall, Resources._tve_1988)
									{
										// The Lkz field's caption _tve_1988 is one of the captions
										// that OnVeValueChanged writes into _document_1088, as are
										// the Name, Email, Telefon, Adresszeile, Ort and Plz
										// fields above it. The Land field next to it is captioned
										// "_" and matches none of those captions. Further down, id
										// 998 is declared in this menu and again inside a group of
										// the next menu's radio container, so the same id appears
										// on two controls.
										InputMask = new string('C', 3), Name = "Lkz"
									},
									new VEControlModel(ControlTypeCode.String, ControlSizeCode.Small, "_")
									{
										InputMask = new string('C', 254), Name = "Land"
									},
								}),
						}),
					new(ControlTypeCode.Label, ControlSizeCode.Small),
					new(998, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
				}
			)
			{
				// These submenus hang under this menu rather than in VeMenues itself, so the
				// top-level list keeps its order and the general menu stays first. All four reuse
				// the name Aktiv. Benutzername, Kennwort and Rueckfragen recur in three of them
				// and Sandbox in two. The first two also share AccountNumber, Inhaber, Bank and
				// the _iban and _bic names. A Name therefore identifies a field only together with
				// the submenu it sits in.
				SubMenues = new List<IBaseMenuModel>
				{
					new VEMenuModel(
						Resources._tpbeasylog,
						new List<VEControlModel>
						{
							new(936, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
							new(947, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
							new(948, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
							new(949, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
							new(950, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 2)),
							new(1221, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 2)),
							new(1222, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 2)),
							new(1223, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 2)),
							new(1224, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 2)),
							new(1139, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 2)),
							new(1225, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 2)),
							new(1581, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 2)),
							new(955, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 2)),
							new(951, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 10)),
							new(952, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 1)),
							new(1266, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
							new(1542, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
							new(1827, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
							new(1828, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
							new(938, ControlTypeCode.FilePath, ControlSizeCode.None, null, null, null, true, null,
								new string('C', 254)),
							new(953, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
							new(999, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 1)),
						}
					),
					new VEMenuModel(
						Resources._tpbdhlgeschaeftskundenversand,
						new List<VEControlModel>
						{
							new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tve_1088)
							{ Name = "Aktiv" },
							new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tsg_3897)
							{ Name = "Sandbox" },
							new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tve_2015)
							{ Name = "Rueckfragen" },
							new(2168, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
							new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_3126)
							{
								Name = "Benutzername", InputMask = new string('C', 254)
							},
							new(ControlTypeCode.Password, ControlSizeCode.Small, Resources._tsg_522)
							{
								Name = "Kennwort",InputMask = new string('C', 254)
							},
							new(ControlTypeCode.String, ControlSizeCode.IntSmall, Resources._tsg_3898)
							{
								Name = "AccountNumber",InputMask = new string('C', 10)
							},
							new(2169, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 50)),
							new(ControlTypeCode.HorizontalLine, ControlSizeCode.Small),
							new(ControlTypeCode.Text, ControlSizeCode.Small,
								Resources._tsg_2208),
							new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_105)
							{
								Name = "Inhaber",InputMask = new string('C', 254)
							},
							new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_60)
							{
								Name = "Bank",InputMask = new string('C', 254)
							},
							new(ControlTypeCode.String, ControlSizeCode.Small, _iban)
							{
								Name = _iban,InputMask = new string('C', 254)
							},
							new(ControlTypeCode.String, ControlSizeCode.Small, _bic)
							{
								Name = _bic,InputMask = new string('C', 254)
							},
							new(ControlTypeCode.Decimal, ControlSizeCode.IntSmall, Resources._tsg_814)
							{
								Name = "Spediteur_DHL",InputMask = "99",
							},
							new(ControlTypeCode.Radio, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
										new List<ControlModel>
										{
											new VEControlModel(2165, ControlTypeCode.String, ControlSizeCode.IntSmall, null,
											   null, null, true, null, new string('C', 3)),
											new VEControlModel(2157, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall, "_"),
										}),
									new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
										new List<ControlModel>
										{
											new VEControlModel(2158, ControlTypeCode.String, ControlSizeCode.IntSmall, null,
											   null, null, true, null, new string('C', 254)),
											new VEControlModel(2159, ControlTypeCode.String, ControlSizeCode.IntSmall, null,
											   null, null, true, null, new string('C', 254)),
										}),
								}),
							new(ControlTypeCode.Decimal, ControlSizeCode.IntSmall, Resources._tsg_4062)
							{
								InputMask = "9"
								,Name = "DHL_AnzExZollinh"
							},
							new(ControlTypeCode.Label, ControlSizeCode.Small),
							new(2145, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
							new(2146, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
							new(2147, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
							new(2148, ControlTypeCode.Password, ControlSizeCode.Small, null, null, null, true, null,
								new string('C', 254)),
							new(2149, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 14)),
							new(2150, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 14)),
							new(2152, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, "KOKATDO", ">" + new string('C', 10)),
						}
					),
					new VEMenuModel(
						Resources._tpbdhlexpress,
						new List<VEControlModel>
						{
							new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tsg_4018)
							{
								// Here Aktiv is captioned _tsg_4018. In the submenu above it is
								// _tve_1088, and in the next two submenus _tve_2115 and _tve_2209,
								// so only the caption tells these checkboxes apart. This submenu
								// also has a field named ContactPerson, a name the last top-level
								// menu uses as well.
								Name = "Aktiv"
							},
							new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tsg_3897)
							{
								Name = "Sandbox"
							},
							new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_3022)
							{
								Name = "ContactPerson",InputMask = new string('C', 254)
							},
							new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_3126)
							{
								Name = "Benutzername",InputMask = new string('C', 254)
							},
							new(ControlTypeCode.Password, ControlSizeCode.Small, Resources._tsg_522)
							{
								Name = "Kennwort",InputMask = new string('C', 254)
							},
							new(ControlTypeCode.String, ControlSizeCode.IntSmall, Resources._tsg_4019)
							{
								Name = "AccountNumber",InputMask = new string('C', 10)
							},
							new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_105)
							{
								Name = "Inhaber",InputMask = new string('C', 254)
							},
							new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_60)
							{
								Name = "Bank",InputMask = new string('C', 254)
							},
							new(ControlTypeCode.String, ControlSizeCode.Small, _iban)
							{
								Name = _iban,InputMask = new string('C', 254)
							},
							new(ControlTypeCode.String, ControlSizeCode.Small, _bic)
							{
								Name = _bic,InputMask = new string('C', 254)
							},
							new(ControlTypeCode.Decimal, ControlSizeCode.IntSmall, Resources._tsg_814)
							{
								Name = "Spediteur_DHLExpress",InputMask = "99"
							},
							new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tve_2015)
							{
								Name = "Rueckfragen"
							},
						}
					),
					new VEMenuModel(
						Resources._tpbdhlinternetmarke,
						new List<VEControlModel>
						{
							new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tve_2115)
							{
								// This submenu is made only of caption-only named controls. Its
								// carrier field Spediteur_DIM follows the Spediteur_ naming used
								// elsewhere (Spediteur_DHL, Spediteur_DHLExpress, Spediteur_DPD,
								// Spediteur_AMZ, Spediteur_KUN), all with the mask "99". Its
								// FilePath field TargetPath has a caption joined from _tsg_383 and
								// _tsg_4027 with a space.
								Name = "Aktiv"
							},
							new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_3126)
							{
								Name = "Benutzername",InputMask = new string('C', 254)
							},
							new(ControlTypeCode.Password, ControlSizeCode.Small, Resources._tsg_522)
							{
								Name = "Kennwort",InputMask = new string('C', 254)
							},
							new(ControlTypeCode.Decimal, ControlSizeCode.IntSmall, Resources._tsg_814)
							{
								Name = "Spediteur_DIM",InputMask = "99",
							},
							new(ControlTypeCode.FilePath, ControlSizeCode.Small,
								Resources._tsg_383 + " " + Resources._tsg_4027)
							{InputMask = new string('C', 254),Name = "TargetPath"},
							new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tve_2015)
							{
								Name = "Rueckfragen"
							},
						}
					),
					new VEMenuModel(
						_dhlfreight,
						new List<VEControlModel>
						{
							new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tve_2209)
							{
								// Another submenu built only from named caption-only controls.
								// Kuerzel carries the mask ">CCC", the same mask as the country
								// field of the last menu. Versendernummer takes nine "C"
								// characters and Trennzeichen a single "C". PfadDaten is a
								// FilePath control and shares its name and caption resource
								// _tve_1432 with the optional path field of the last menu.
								Name = "Aktiv"
							},
							new(ControlTypeCode.String, ControlSizeCode.IntSmall, Resources._tsg_4074)
							{
								Name = "Kuerzel", InputMask = ">CCC"
							},
							new(ControlTypeCode.String, ControlSizeCode.IntSmall, Resources._tsg_4075)
							{
								Name = "Versendernummer", InputMask = new string('C', 9)
							},
							new(ControlTypeCode.FilePath, ControlSizeCode.Small, Resources._tve_1432)
							{
								Name = "PfadDaten", InputMask = new string('C', 254)
							},
							new(ControlTypeCode.String, ControlSizeCode.IntSmall, Resources._tsg_4077)
							{
								Name = "Trennzeichen", InputMask = "C"
							},
						}
					),
				}
			},
			new(
				_ups,
				new List<VEControlModel>
				{
					new(937, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(
						ControlTypeCode.Radio,
						ControlSizeCode.None,
						null,
						new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.None, null,
								new List<ControlModel>
								{
									new VEControlModel(1745, ControlTypeCode.Checkbox_1, ControlSizeCode.IntSmall),
									new VEControlModel(1064, ControlTypeCode.Checkbox_2, ControlSizeCode.Small)
								}),
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.None, null,
								new List<ControlModel>
								{
									new VEControlModel(939, ControlTypeCode.FilePath, ControlSizeCode.None, null, null, null, true, null, new string('C', 254)),
									new VEControlModel(1063, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
								}),
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.None, null,
								new List<ControlModel>
								{
									new VEControlModel(1746, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true,
										null, new string('C', 20)),
									new VEControlModel(ControlTypeCode.HorizontalLine, ControlSizeCode.None),
								}),
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.None, null,
								new List<ControlModel>
								{
									new VEControlModel(1786, ControlTypeCode.String, ControlSizeCode.None, null, null, null, true,
										null, new string('C', 254)),
									new VEControlModel(998, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
								}),
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.None, null,
								new List<ControlModel>
								{
									new VEControlModel(1787, ControlTypeCode.String, ControlSizeCode.None, null, null, null, true,
										null, new string('C', 254)),
									new VEControlModel(ControlTypeCode.HorizontalLine, ControlSizeCode.None),
								}),
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.None, null,
								new List<ControlModel>
								{
									new VEControlModel(1788, ControlTypeCode.String, ControlSizeCode.None, null, null, null, true,
										null, new string('C', 254)),
									new VEControlModel(1267, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
								}),
						}
					),
					new(1749, ControlTypeCode.String, ControlSizeCode.Medium, null, null, null, true, null, new string('C', 35)),
					new(1750, ControlTypeCode.String, ControlSizeCode.Medium, null, null, null, true, null, new string('C', 35)),
					new(1751, ControlTypeCode.String, ControlSizeCode.Medium, null, null, null, true, null, new string('C', 35)),
					new(1752, ControlTypeCode.String, ControlSizeCode.Medium, null, null, null, true, null, new string('C', 35)),
					new(1753, ControlTypeCode.String, ControlSizeCode.Medium, null, null, null, true, null, new string('C', 35)),
					new(1754, ControlTypeCode.String, ControlSizeCode.Medium, null, null, null, true, null, new string('C', 35)),
					new(
						ControlTypeCode.Radio,
						ControlSizeCode.None,
						null,
						new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.None, null,
								new List<ControlModel>
								{
									new VEControlModel(1756, ControlTypeCode.String, ControlSizeCode.IntSmall,
										null, null, null, true, null, new string('C', 9)),
									new VEControlModel(1757, ControlTypeCode.String, ControlSizeCode.IntMedium,
										null, null, null, true, null, new string('C', 30)),
								}),
						}),
					new(1755, ControlTypeCode.String, ControlSizeCode.IntMedium, null, null, null, true, null, new string('C', 30)),
					new(1792, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 5)),
					new(1758, ControlTypeCode.String, ControlSizeCode.IntMedium, null, null, null, true, null, new string('C', 15)),
					new(1789, ControlTypeCode.String, ControlSizeCode.IntMedium, null, null, null, true, null, new string('C', 15)),
					new(1790, ControlTypeCode.String, ControlSizeCode.IntMedium, null, null, null, true, null, new string('C', 15)),
					new(1791, ControlTypeCode.String, ControlSizeCode.IntMedium, null, null, null, true, null, new string('C', 15)),
					new(1759, ControlTypeCode.String, ControlSizeCode.IntMedium, null, null, null, true, null, new string('C', 10)),
				}
			),
			new(
				_gls,
				new List<VEControlModel>
				{
					new(1129, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1133, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
					new(1130, ControlTypeCode.FilePath, ControlSizeCode.None, null, null, null, true, null, new string('C', 254)),
					new(1131, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
					new(1132, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null,
						"C")
				}
			),
			new(
				_heidler,
				new List<VEControlModel>
				{
					new(1431, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1706, ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tve_998),
					new(1432, ControlTypeCode.FilePath, ControlSizeCode.None, null, null, null, true, null, new string('C', 254)),
					new(1433, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
					new(1434, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, "C")
				}
			),
			new(
				_dsv,
				new List<VEControlModel>
				{
					new(1656, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1657, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 10)),
					new(1664, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 17)),
					new(1658, ControlTypeCode.String, ControlSizeCode.IntMedium, null, null, null, true, null, new string('C', 35)),
					new(1659, ControlTypeCode.String, ControlSizeCode.IntMedium, null, null, null, true, null, new string('C', 35)),
					new(1660, ControlTypeCode.String, ControlSizeCode.IntMedium, null, null, null, true, null, new string('C', 35)),
					new(1661, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, "CCC"),
					new(1662, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 9)),
					new(1663, ControlTypeCode.String, ControlSizeCode.IntMedium, null, null, null, true, null, new string('C', 35)),
					new(1665, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
					new(1666, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
					new(1667, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 7)),
					new(1668, ControlTypeCode.Decimal, ControlSizeCode.Small, null, null, null, true, null,
						"999"),
					new(1669, ControlTypeCode.Decimal, ControlSizeCode.Small, null, null, null, true, null,
						"99"),
					new(1670, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1671, ControlTypeCode.FilePath, ControlSizeCode.None, null, null, null, true, null, new string('C', 254)),
					new(1672, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
					new(ControlTypeCode.Routes, ControlSizeCode.None, Resources._tpbdsvroute, null, "#Route#",true)
				}
			),
			new(
				_easyflex,
				new List<VEControlModel>
				{
					new(1715, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1717, ControlTypeCode.FilePath, ControlSizeCode.None, null, null, null, true, null, new string('C', 254)),
					new(1718, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20))
				}
			),
			new(
				_dpd,
				new List<VEControlModel>
				{
					new(ControlTypeCode.Label, ControlSizeCode.None,
						Resources._tgbausgabecsvdatei),
					new(1844, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1845, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1846, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1847, ControlTypeCode.FilePath, ControlSizeCode.None, null, null, null, true, null, new string('C', 254)),
					new(1848, ControlTypeCode.String, ControlSizeCode.IntSmall, null, null, null, true, null, new string('C', 20)),
					new(1849, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(1850, ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(ControlTypeCode.Label, ControlSizeCode.None,
						Resources._ttx_dpd_cloud_webservice),
					new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small,
						Resources._ttx_dpd_cloud_webservice + " " + Resources._tsg_572)
					{ Name = "DPD_Aktiv" },
					new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tsg_3897)
					{ Name = "DPD_Sandbox" },
					new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_3126)
					{
						Name = "DPD_Benutzername", InputMask = new string('C', 254)
					},
					new(ControlTypeCode.Password, ControlSizeCode.Small, Resources._tsg_522)
					{
						Name = "DPD_Kennwort", InputMask = new string('C', 254)
					},
					new(ControlTypeCode.Radio, ControlSizeCode.Small, null,
						new List<ControlModel>
						{
							new VEControlModel(ControlTypeCode.Group, ControlSizeCode.Small, null,
								new List<ControlModel>
								{
									new VEControlModel(ControlTypeCode.String, ControlSizeCode.IntSmall, Resources._tve_1988)
									{
										// The prefix on these names keeps them distinct from the
										// unprefixed Aktiv, Sandbox, Benutzername and Kennwort
										// names used in the submenus above. It also keeps them
										// distinct from Sandbox, Benutzername and Kennwort in the
										// last menu.
										InputMask = new string('C', 3),Name = "DPD_Lkz"
									},
									new VEControlModel(ControlTypeCode.String, ControlSizeCode.Small, "_")
									{
										InputMask = new string('C', 254), Name = "DPD_Land"
									},
								}),
						}),
					new(ControlTypeCode.Decimal, ControlSizeCode.IntSmall, Resources._tsg_814)
					{
						Name = "Spediteur_DPD", InputMask = "99"
					},
					new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tve_2015)
					{
						Name = "DPD_Rueckfragen"
					},
				}
			),
			new(
				_amazon,
				new List<VEControlModel>
				{
					new(1979, ControlTypeCode.Checkbox_1, ControlSizeCode.Small),
					new(ControlTypeCode.HorizontalLine, ControlSizeCode.Small),
					new(ControlTypeCode.Text, ControlSizeCode.Small,
						Resources._tgbupsabs),
					new(1980, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(1981, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(1982, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(1983, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(1984, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(1985, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(1986, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(1987, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(1988, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(1989, ControlTypeCode.String, ControlSizeCode.Small, null, null, null, true, null, new string('C', 254)),
					new(ControlTypeCode.Decimal,ControlSizeCode.IntSmall, Resources._tsg_814)
					{
						Name = "Spediteur_AMZ", InputMask = "99"
					},
					new(2013 , ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
					new(2015 , ControlTypeCode.Checkbox_2, ControlSizeCode.Small),
				}
			),
			new(
				_keuhneundnagel,
				new List<VEControlModel>
				{
					new(ControlTypeCode.Label, ControlSizeCode.Small,
						Resources._tgbvetransportorder),
					new(ControlTypeCode.String, ControlSizeCode.IntSmall, _senderIdentification)
					{
						InputMask = new string('C', 13),
						Name = _senderIdentification
					},
					new(ControlTypeCode.String, ControlSizeCode.IntSmall, _receiverIdentification)
					{
						InputMask = new string('C', 13),
						Name = _receiverIdentification
					},
					new(ControlTypeCode.String, ControlSizeCode.Small, _messageVersion)
					{
						InputMask = new string('C', 5),
						Name = _messageVersion
					},
					new(ControlTypeCode.String, ControlSizeCode.Medium, _customerNumber)
					{
						InputMask = new string('C', 35),
						Name = _customerNumber
					},
					new(ControlTypeCode.String, ControlSizeCode.Medium, _addressID_optional)
					{
						InputMask = new string('C', 35), Name = "AddressID"
					},
					new(ControlTypeCode.String, ControlSizeCode.Medium, _name1)
					{
						InputMask = new string('C', 35),Name = _name1
					},
					new(ControlTypeCode.String, ControlSizeCode.Medium, _name2)
					{
						InputMask = new string('C', 35),Name = _name2
					},
					new(ControlTypeCode.String, ControlSizeCode.Medium, _street1)
					{
						InputMask = new string('C', 35),Name = _street1
					},
					new(ControlTypeCode.String, ControlSizeCode.Medium, _street2)
					{
						InputMask = new string('C', 35),Name = "Street2"
					},
					new(ControlTypeCode.String, ControlSizeCode.IntSmall, _country)
					{
						InputMask = ">CCC",Name = _country
					},
					new(ControlTypeCode.String, ControlSizeCode.IntSmall, _zip)
					{
						InputMask = new string('C', 9),Name = _zip
					},
					new(ControlTypeCode.String, ControlSizeCode.Medium, _city)
					{
						InputMask = new string('C', 35),Name = _city
					},
					new(ControlTypeCode.String, ControlSizeCode.None, _contactPerson)
					{
						InputMask = new string('C', 70),Name = "ContactPerson",
					},
					new(ControlTypeCode.String, ControlSizeCode.IntSmall, _communicationType)
					{
						InputMask = "CCCC", Name = "CommunicationType",
						AdditionalText = "(TEL, FAX oder EMA)"
					},
					new(ControlTypeCode.String, ControlSizeCode.None, _communication)
					{
						InputMask = new string('C', 70),Name = "Communication",
					},
					new(ControlTypeCode.HorizontalLine, ControlSizeCode.None),
					new(ControlTypeCode.Text, ControlSizeCode.Small,
						Resources._tsg_4088),
					new(ControlTypeCode.Decimal, ControlSizeCode.IntSmall, "- " + Resources._tsg_4089)
					{
						Name = "SSSC_ED", InputMask = "9",
					},
					new(ControlTypeCode.Decimal, ControlSizeCode.IntSmall, "- " + Resources._tsg_4090)
					{
						Name = "SSSC_CP",InputMask = "999999999"
					},
					new(ControlTypeCode.Label, ControlSizeCode.Small,
						Resources._tgbvedatenuebermittlung),
					new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._ttx_kun_datenuebermittlung_aktiv)
					{
						Name = "KuN_Aktiv"
					},
					new(ControlTypeCode.String, ControlSizeCode.Small, Resources._tsg_3126)
					{
						Name = "Benutzername",InputMask = new string('C', 254)
					},
					new(ControlTypeCode.Password, ControlSizeCode.Small, Resources._tsg_522)
					{
						Name = "Kennwort",InputMask = new string('C', 254)
					},
					new(ControlTypeCode.Checkbox_2, ControlSizeCode.Small, Resources._tsg_3897)
					{
						Name = "Sandbox"
					},
					new(ControlTypeCode.FilePath, ControlSizeCode.Small,
						Resources._tve_1432 +
						"(optional)")
					{
						Name = "PfadDaten", InputMask = new string('C', 254)
					},
					new(ControlTypeCode.Decimal, ControlSizeCode.IntSmall, Resources._tsg_814)
					{
						Name = "Spediteur_KUN",InputMask = "99"
					},
				}
			),
		};

		// VeMenues is assigned only after the whole list is built, so every control exists once
		// the menus are set. OnVeValueInitialized relies on VeMenues.First() being the general
		// menu with the caption-only Drittland control, whose preset it fetches with
		// SingleOrDefault. Inserting another menu ahead of it would make that lookup search the
		// presets of a different menu.
		VeMenues = list;

		// The standard-dimension preset is created here from DDFactoryVe with
		// VoreinstellungGruppe.StandardMasse, once per Init call. The related fields are the three
		// caption-only Financial controls captioned _tsg_2320, _tsg_691 and _tsg_690. InitVeModel
		// passes them to SetValuesForStandardMass with 1, 2 and 3, and OnVeValueChanged only marks
		// them as savable when they change.
		_voreinstellungStandardMasse = DDFactoryVe.CreateVe(VoreinstellungGruppe.StandardMasse, true);

		// The callback is only stored here; it runs once presets have been loaded. The three
		// validators run in the order written.
		AfterPresetsAreSuccessfullyLoaded = () =>
		{
			// The controls of the second processing menu (622, 1062, 1226, 1227, 855, 856, 598,
			// 588, 854, 572 and 576) are otherwise validated one at a time, when edited, through
			// their own calls in OnVeValueChanged.
			Validate_Abwicklung_2();
			// None of the ids in the menu captioned _tpbkommissionierliste, such as 2203, 1353,
			// 1467 and 1856, has a branch in OnVeValueChanged.
			Validate_Kommissionierung();
			// The same validator runs from OnVeValueChanged when control 1745 is edited. Calling
			// it here also applies it to the value loaded for 1745, whose two-entry list is set in
			// InitVeModel.
			Validate_Ups_Worldship();
		};
	}
}
