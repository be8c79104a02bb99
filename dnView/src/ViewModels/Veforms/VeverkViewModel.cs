using System;
using System.Collections.Generic;
using System.Linq;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.Voreinstellungen;
using dnI18n.Properties;
using dnView.Services;

namespace dnView.ViewModels.Veforms
{
    internal sealed partial class VeverkViewModel : BaseVeformsViewModel
	{
		#region Commands

		private string _zahlungsbedingungfuerNeuKundenCommand => "#ZBNEUKUNDEN#";

		#endregion Commands

		#region WeModelAenderung

		private WemoAenderung _wemoAenderung;

		#endregion WeModelAenderung

		#region EventHandler

		private ZahlungsbedingungAenderung _zahlungsbedingungAenderung;

		#endregion EventHandler

		#region Funk3&& Zahlungsbedingung

		/// <summary>
		/// Every read scans VeMenues again. Single throws unless exactly one menu has the
		/// _funk3Caption caption, and First throws if that menu has no ButtonGroup preset.
		/// </summary>
		private VEControlModel GueltigeStatiWerkstattmontagenZusammenfassung =>
			VeMenues.Single(x => x.Caption == _funk3Caption)
				.Presets.First(x => x.ControlType == ControlTypeCode.ButtonGroup);

		private const string _zahlungsBedingungModelName = "ZBNEUKUNDENNAME";

		/// <summary>
		/// The menu caption is built from the resource text plus " 1", so it changes with the
		/// resource language.
		/// </summary>
		private VEControlModel ZahlungsbedingungFuerNeuKundenModel =>
			VeMenues.Single(x => x.Caption == Resources._tpbbuchhalt1 + " 1").
				Presets.First(x => x.Name == _zahlungsBedingungModelName);

		#endregion Funk3 && Zahlungsbedingung

		/// <summary>
		/// Single throws unless exactly one menu has the caption and it holds exactly one
		/// ButtonGroup preset. The menu lookup runs again on each read.
		/// </summary>
		private IEnumerable<ControlModel> PflichtfelderModels => ControlModelService.GetGroupControlModels(
			VeMenues.Single(x => x.Caption == Resources._tpbwerkst2)
				.Presets.Single(x => x.ControlType == ControlTypeCode.ButtonGroup));
	}
}
