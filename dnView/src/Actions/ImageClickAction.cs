/*
 * Opens an image with an external process when the attached Image is clicked. An existing file at
 * Path is started directly. Otherwise Source is decoded from base64 and written to a temporary
 * file whose extension is detected from the bytes, and that file is started. Any exception during
 * this is swallowed, so a failure leaves the click without effect.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using Microsoft.Xaml.Behaviors;
using zaldeTra;

namespace dnView.Actions
{
    public class ImageClickAction : TriggerAction<System.Windows.Controls.Image>
    {
        public static readonly DependencyProperty PathProperty =
            DependencyProperty.Register("Path", typeof(string), typeof(ImageClickAction));

        public string Path
        {
            get => GetValue(PathProperty) as string;
            set => SetValue(PathProperty, value);
        }

        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(string), typeof(ImageClickAction));

        public string Source
        {
            get => GetValue(SourceProperty) as string;
            set => SetValue(SourceProperty, value);
        }

        /// <summary>
        /// Passed to Image.GetTempFilePath to choose how the temporary file is named.
        /// </summary>
        public static readonly DependencyProperty IsTempFileNameUniqueProperty =
            DependencyProperty.Register("IsTempFileNameUnique", typeof(bool), typeof(ImageClickAction));

        public bool IsTempFileNameUnique
        {
            get => (bool)GetValue(IsTempFileNameUniqueProperty);
            set => SetValue(IsTempFileNameUniqueProperty, value);
        }

        protected sealed override void Invoke(object parameter)
        {
            try
            {
                // Path wins over Source; a blank Path or a missing file falls through to Source.
                if (!string.IsNullOrWhiteSpace(Path) && File.Exists(Path))
                {
                    Process.Start(Path);
                }
                else if (!string.IsNullOrWhiteSpace(Source))
                {
                    // Invalid base64 throws here and is swallowed by the empty catch below.
                    var imageInBytes = Convert.FromBase64String(Source);
                    if (imageInBytes != null)
                    {
                        string extension = Image.GetFileExtensionFromBytes(imageInBytes);
                        // When no extension is recognised from the bytes, nothing is written or
                        // started.
                        if (!string.IsNullOrWhiteSpace(extension))
                        {
                            string tempPath = Image.GetTempFilePath(extension, (bool)GetValue(IsTempFileNameUniqueProperty));
                            File.WriteAllBytes(tempPath, imageInBytes);
                            Process.Start(tempPath);
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
