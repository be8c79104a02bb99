/*
 * A content control that exposes a bindable collection of ControlModel items for its template to
 * lay out. The class holds no logic beyond the Controls property.
 */
namespace dnView.Controls.Voreinstellungen
{
    using solvaFen.Models;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    public class DynamicSharedSizeGroupControls : ContentControl
    {
        private const string MarginGapResourceKey = "ControlRightMargin";

        /// <summary>
        /// Registered without a default value, so Controls stays null until it is set or bound.
        /// </summary>
        public static readonly DependencyProperty ControlsProperty =
            DependencyProperty.Register(nameof(Controls),
                typeof(IEnumerable<ControlModel>), typeof(DynamicSharedSizeGroupControls));

        // Properties
        public IEnumerable<ControlModel> Controls
        {
            get { return (IEnumerable<ControlModel>)GetValue(DynamicSharedSizeGroupControls.ControlsProperty); }
            set { SetValue(DynamicSharedSizeGroupControls.ControlsProperty, value); }
        }
    }
}
