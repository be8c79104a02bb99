/*
 * Code-behind for a chart view that builds its XAML-defined visual tree and inherits the chart
 * base's bindable date format.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Reflection.Emit;
using dnView.Controls;

namespace dnView.Views.Charts
{
    /// <summary>
    /// Interaction logic for AnalyticView.xaml
    /// </summary>
    public partial class AnalyticView : BaseChartView
    {
        public AnalyticView()
        {
            InitializeComponent();
        }
    }
}
