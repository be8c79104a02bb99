/*
 * Helpers for WPF data bindings on dnView controls. They refresh a binding's source or target,
 * build two-way bindings, attach integer validation rules, move a text binding to the password
 * property and bind a control's dependency properties to ControlModel properties.
 * SetTwoWayBindingsFromControlModel handles that last step by combining TwoWayBindableAttribute
 * metadata on ControlModel, reflection over the control type, GetAttachedProperties and
 * GetTwoWayBinding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Reflection;
using priteTor;
using dnView.Views;
using solvaFen.Attributes;
using solvaFen.Models;
using ExeStart;

namespace dnView.Services
{
    internal class BindingService
    {
        #region Methods
        /// <summary>
        /// Does nothing when the property has no binding expression; UpdateTarget behaves the same
        /// way.
        /// </summary>
        internal static void UpdateSource(FrameworkElement frameworkElement, DependencyProperty dependencyProperty)
        {
            BindingExpression bindingExpression = BindingOperations.GetBindingExpression(frameworkElement, dependencyProperty);
            bindingExpression?.UpdateSource();
        }
        internal static void UpdateTarget(FrameworkElement frameworkElement, DependencyProperty dependencyProperty)
        {
            BindingExpression bindingExpression = BindingOperations.GetBindingExpression(frameworkElement, dependencyProperty);
            bindingExpression?.UpdateTarget();
        }
        /// <summary>
        /// Null when the property is not bound.
        /// </summary>
        internal static Binding GetBinding(FrameworkElement frameworkElement, DependencyProperty dependencyProperty) => frameworkElement.GetBindingExpression(dependencyProperty)?.ParentBinding;
        /// <summary>
        /// Only Byte, Int16, Int32 and Int64 get a rule. A nullable type such as int? has TypeCode
        /// Object and gets no rule, and neither does a null type.
        /// </summary>
        internal static void AddValidationRule(Binding binding, Type dataType)
        {
            switch (Type.GetTypeCode(dataType))
            {
                case TypeCode.Byte:
                    binding.ValidationRules.Add(new ValidationRules.ByteRule());
                    break;
                case TypeCode.Int16:
                    binding.ValidationRules.Add(new ValidationRules.Int16Rule());
                    break;
                case TypeCode.Int32:
                    binding.ValidationRules.Add(new ValidationRules.Int32Rule());
                    break;
                case TypeCode.Int64:
                    binding.ValidationRules.Add(new ValidationRules.Int64Rule());
                    break;
            }
        }
        /// <summary>
        /// The source is updated on every change. The source argument chooses where the binding
        /// reads from: a RelativeSourceMode value becomes a new RelativeSource, a RelativeSource is
        /// used as it is, any other non-null object becomes Source, and null leaves the binding on
        /// the DataContext.
        /// </summary>
        internal static Binding GetTwoWayBinding(String bindingPath, Object source = null, IValueConverter converter = null)
        {
            var bindingTwoWay = new Binding
            {
                Path = new PropertyPath(bindingPath),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = converter
            };
            if (source is RelativeSourceMode relativeSourceMode)
            {
                bindingTwoWay.RelativeSource = new RelativeSource(relativeSourceMode);
            }
            else if (source is RelativeSource relativeSource)
            {
                bindingTwoWay.RelativeSource = relativeSource;
            }
            else if (source != null)
            {
                bindingTwoWay.Source = source;
            }

            return bindingTwoWay;
        }
        /// <summary>
        /// Runs only when the caption view's TextProperty is bound, and copies that binding onto
        /// PasswordTextProperty. The current text is read before the inner TextBox's binding is
        /// cleared, because clearing resets Text; writing it back keeps the displayed text.
        /// </summary>
        internal static void SetPasswortTextBinding(CaptionTextBoxView captionTextBox)
        {
            Binding binding = BindingOperations.GetBinding(captionTextBox, CaptionTextBoxView.TextProperty);

            if (binding != null)
            {
                String currentValue = captionTextBox.TextBox.Text;

                captionTextBox.SetBinding(CaptionTextBoxView.PasswordTextProperty, binding);

                BindingOperations.ClearBinding(captionTextBox.TextBox, TextBox.TextProperty);

                captionTextBox.TextBox.Text = currentValue;
            }
        }
        #endregion Methods
        internal static void SetTwoWayBindingsFromControlModel(DependencyObject control)
        {
            AppZeitmessung.Start("BindingService", "SetTwoWayBindingsFromControlModel");
            // The binding work is queued on the dispatcher, so the AppZeitmessung span around it
            // measures only the queuing. The bindings exist only once the dispatcher runs the
            // action.
            control.Dispatcher.BeginInvoke(new Action(() =>
            {
                IList<DependencyProperty> dependencyPropertList = GetAttachedProperties(control);

                PropertyInfo[] propInfos = typeof(ControlModel).GetProperties();
                for (int i = 0; i < propInfos.Length; i++)
                {
                    var propInfo = propInfos[i];
                    var twoWayBindableAttribute = propInfo.GetCustomAttribute<TwoWayBindableAttribute>();
                    // Only properties marked as two-way bindable are handled. The attribute's
                    // PropertyName picks the static field, so "Text" looks up "TextProperty", and
                    // inherited public static fields are included.
                    if (twoWayBindableAttribute != null && twoWayBindableAttribute.IsTwoWayBindable)
                    {
                        FieldInfo dependencyPropertyField = control.GetType().GetField(twoWayBindableAttribute.PropertyName + "Property",
                            BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.Static);
                        if (dependencyPropertyField != null && dependencyPropertyField.GetValue(null) is DependencyProperty dependencyProperty)
                        {
                            // An attached property whose name equals the ControlModel property
                            // name takes precedence over the field's dependency property. In both
                            // cases the binding path is "ControlModel.<name>", with the control
                            // itself as the source.
                            DependencyProperty attachedDependencyProperty = dependencyPropertList
                                .Where(p => p.Name == propInfo.Name)
                                .FirstOrDefault();
                            if (attachedDependencyProperty != null)
                            {
                                BindingOperations.SetBinding(control, attachedDependencyProperty, GetTwoWayBinding("ControlModel." + propInfo.Name, control));
                            }
                            else
                            {
                                BindingOperations.SetBinding(control, dependencyProperty, GetTwoWayBinding("ControlModel." + propInfo.Name, control));
                            }
                        }
                    }
                }
            }));
            AppZeitmessung.Stop("BindingService", "SetTwoWayBindingsFromControlModel");
        }
        /// <summary>
        /// Get Attached DependencyProperty 
        /// </summary>
        internal static IList<DependencyProperty> GetAttachedProperties(DependencyObject obj)
        {
            List<DependencyProperty> l = new List<DependencyProperty>();

            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(obj, new Attribute[] { new PropertyFilterAttribute(PropertyFilterOptions.All) }))
            {
                var dpd = DependencyPropertyDescriptor.FromProperty(pd);
                if (dpd != null && dpd.IsAttached)
                {
                    l.Add(dpd.DependencyProperty);
                }
            }

            return l;
        }
    }
}
