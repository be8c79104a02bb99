// Stand-in for Microsoft.Xaml.Behaviors (not served here): Behavior and Behavior<T>, the base of dnView's behaviors, which hook into the events of the one element they are attached to.
using System;
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// Attach remembers the element and calls OnAttached; Detach calls OnDetaching while the
    /// element is still set, then forgets it.
    /// </summary>
    public abstract class Behavior : Freezable, IAttachable
    {
        internal Behavior()
        {
        }

        protected DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject != AssociatedObject)
            {
                Detach();
                AssociatedObject = dependencyObject;
                OnAttached();
            }
        }

        public void Detach()
        {
            if (AssociatedObject != null)
            {
                OnDetaching();
                AssociatedObject = null;
            }
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
    }

    /// <summary>
    /// A behavior for elements of type T: AssociatedObject is the element as a T.
    /// </summary>
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected new T AssociatedObject => (T)base.AssociatedObject;
    }
}
