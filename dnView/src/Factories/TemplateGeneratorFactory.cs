using System;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Factories
{
    /// <summary>
    /// Creates XAML templates of different kinds dynamically from a given object.
    /// </summary>
    public static class TemplateGeneratorFactory
    {
        /// <summary>
        /// Creates a <see cref="FrameworkElementFactory"/> from a <see cref="Func{TResult}"/> delegate that preserves the type of its object
        /// so tht it can be referenced from a template.
        /// </summary>
        /// <param name="factory">A delegate that returns an object of any kind.</param>
        /// <returns>A new <see cref="FrameworkElementFactory"/>.</returns>
        private static FrameworkElementFactory CreateFacotry(Func<object> factory)
        {
            // The element type is the private control, so every template instance constructs its
            // own control and runs the delegate when the property is set.
            var facotryTemplate = new FrameworkElementFactory(typeof(TemplateGeneratorControl));
            // Setting the delegate through the factory triggers FactoryChanged on each
            // instantiated control, which is where the content is produced.
            facotryTemplate.SetValue(TemplateGeneratorControl.FactoryProperty, factory);
            return facotryTemplate;
        }

        /// <summary>
        /// Creates a spare <see cref="DataTemplate"/> capable of rendering any type of object.
        /// </summary>
        /// <param name="factory">A delegate that returns an object of any kind.</param>
        /// <returns>A spare <see cref="DataTemplate"/> capable of rendering any type of object.</returns>
        public static DataTemplate CreateDataTemplate(Func<object> factory)
        {
            // Each time WPF applies this template the delegate is called again, so it should
            // return a new object per call rather than share one UI element.
            return new DataTemplate() { VisualTree = CreateFacotry(factory) };
        }

        /// <summary>
        /// Creates a spare <see cref="ControlTemplate"/> capable of rendering any type of object.
        /// </summary>
        /// <param name="factory">A delegate that returns an object of any kind.</param>
        /// <param name="controlType">A kind of control to be constructed.</param>
        /// <returns>A spare <see cref="ControlTemplate"/> capable of rendering any type of object.</returns>
        public static ControlTemplate CreateControlTemplate(Func<object> factory, Type controlType)
        {
            // controlType becomes the template's TargetType; applying it to a control of another
            // type fails in WPF.
            return new ControlTemplate(controlType) { VisualTree = CreateFacotry(factory) };
        }

        // A spare control that can be instantiated through a FrameworkElementFactory to build an anonymous XAML template on demand.
        private sealed class TemplateGeneratorControl : ContentControl
        {
            internal static readonly DependencyProperty FactoryProperty = DependencyProperty.Register("Factory", typeof(Func<object>), typeof(TemplateGeneratorControl), new PropertyMetadata(null, FactoryChanged));

            /// <summary>
            /// Runs once per template instance when the factory value is assigned; a null delegate
            /// here would throw on invocation.
            /// </summary>
            private static void FactoryChanged(DependencyObject instance, DependencyPropertyChangedEventArgs args)
            {
                var control = (TemplateGeneratorControl)instance;
                var factory = (Func<object>)args.NewValue;

                // Pretend we're not standard control.
                control.IsTabStop = false;

                control.Content = factory();
            }
        }
    }
}
