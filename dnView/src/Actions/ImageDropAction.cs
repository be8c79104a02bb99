/*
 * Takes a drop on an image and writes the dropped location into the text box targeted by the
 * parent CaptionImageView. For file drops it uses the first path. Otherwise it URL-decodes the
 * dropped text and takes the second piece after splitting on '=' and '&'. A parent or target of
 * another type, or a non-drag parameter, does nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;
using dnView.Views;

namespace dnView.Actions
{
    public class ImageDropAction : TriggerAction<Image>
    {
        public static readonly DependencyProperty ParentProperty =
            DependencyProperty.Register("Parent", typeof(UIElement), typeof(ImageDropAction));

        public UIElement Parent
        {
            get => GetValue(ParentProperty) as UIElement;
            set => SetValue(ParentProperty, value);
        }


        protected sealed override void Invoke(object parameter)
        {
            if (Parent is CaptionImageView imageView)
            {
                if (imageView.Target is CaptionTextBoxView textBox)
                {
                    if (parameter is DragEventArgs e)
                    {
                        if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                            e.Data.GetData(DataFormats.FileDrop) is string[] files)
                        {
                            // Only the first of several dropped files is used.
                            textBox.Text = files[0];
                        }
                        else
                        {
                            string dataString = System.Web.HttpUtility.UrlDecode(e.Data.GetData(DataFormats.Text)?.ToString());
                            if (dataString != null)
                            {
                                char[] delimiters = new[] { '=', '&' };
                                // For example, "a=b&c" splits into "a", "b" and "c", and "b" is
                                // written. Text with no delimiter gives one piece and is ignored.
                                var files2 = dataString.Split(delimiters);
                                if (files2.Length > 1)
                                {
                                    textBox.Text = files2[1];
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
