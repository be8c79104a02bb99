using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using solvaFen.Models;

namespace dnView.Services
{
	internal static class DesignService
	{
		/// <summary>
		/// Positions are stored as Point(X = Row, Y = Column) and keyed by control name. Duplicate
		/// names make SetControlsPositions throw.
		/// </summary>
		private static IDictionary<string, Point> _controlsPositions { get; set; }

		/// <summary>
		/// Überpfüft ob sich die Position eines Controlls verändert hat
		/// </summary>
		/// <param name="control">Das Control bei dem die Position untersucht wird</param>
		/// <param name="currentPosition">Die ursprüngliche Position</param>
		/// <returns>gibt zurück, ob die Position sich verändert hat</returns>
		internal static bool HasControlPositionChanged(ControlModel control, Point currentPosition) => control.Row != currentPosition.X || control.Column != currentPosition.Y;

		/// <summary>
		/// Überprüft ob sich die Position mehrerer Controlls verändert hat
		/// </summary>
		/// <returns>gibt zurück, ob mindestens bei einem Control die Position sich veräönder hat</returns>
		internal static bool HasControlsPositionsChanged(IEnumerable<ControlModel> controls) => controls.Any(control => HasControlPositionChanged(control, _controlsPositions[control.Name]));

		/// <summary>
		/// Resettet die Position der Controlls wieder auf den ursprünglichen ausgangswert
		/// </summary>
		/// <param name="controls">die sich zu ändernden controlls</param>
		internal static IEnumerable<ControlModel> GetResetedControlModelPositions(IEnumerable<ControlModel> controls)
		{
			foreach (var control in controls)
			{
				var prevPosition = _controlsPositions[control.Name];
				control.Row = prevPosition.X;
				control.Column = prevPosition.Y;
			}
			return controls;
		}

		/// <summary>
		/// wird genutzt um die Ausgangsposition aller Controlls zu speichern
		/// und mit eventuellen Änderungen zu vergleichen
		/// </summary>
		internal static void SetControlsPositions(IEnumerable<ControlModel> controlModels)
		{
			// Each call discards the earlier snapshot completely.
			_controlsPositions = new Dictionary<string, Point>();
			foreach (var controlModel in controlModels)
			{
				_controlsPositions.Add(controlModel.Name, new Point(controlModel.Row, controlModel.Column));
			}
		}

		internal static void UnsetControlsPositions() => _controlsPositions = null;
	}
}
