// Stand-in for Microsoft.Xaml.Behaviors (not served here): TriggerAction and TriggerAction<T>, what an EventTrigger runs when its event is raised.
using System;
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// The trigger hands Invoke the event arguments of the event it listens to.
    /// </summary>
    public abstract class TriggerAction : Freezable
    {
        internal TriggerAction()
        {
        }

        internal void CallInvoke(object parameter) => Invoke(parameter);

        protected abstract void Invoke(object parameter);

        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
    }

    /// <summary>
    /// An action meant for elements of type T.
    /// </summary>
    public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
    {
    }
}
