using System.Windows;
using System.Windows.Controls;
using solvaFen.Models;

namespace dnView.Controls
{
    /// <summary>
    /// The grid of a window whose rows are its levels (header, content, footer); the window keeps
    /// the height the user gave each level in its LayeredGridSettings.
    /// </summary>
    public class LayeredGrid : Grid
    {
        /// <summary>
        /// Gives each level of the window's settings that has a length its row height; level 1 is
        /// the first row. Levels without a length or without a row keep their height.
        /// </summary>
        public void ApplySettings()
        {
            LayeredGridSettingsModel settings = (Window.GetWindow(this) as MentionWindow)?.LayeredGridSettings;
            if (settings == null)
            {
                return;
            }

            foreach (LevelSettingModel level in settings.LevelSettings)
            {
                if (level.Length > 0 && level.LevelId >= 1 && level.LevelId <= RowDefinitions.Count)
                {
                    RowDefinitions[level.LevelId - 1].Height = new GridLength(level.Length);
                }
            }
        }
    }
}
