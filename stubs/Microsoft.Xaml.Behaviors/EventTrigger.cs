// Stand-in for Microsoft.Xaml.Behaviors (not served here): EventTrigger, which listens to the event named by EventName on its element and runs its actions.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// Attach subscribes to the element's CLR event of that name (e.g. TextBox.TextChanged); each
    /// time it is raised, every action in Actions is invoked with the event arguments.
    /// </summary>
    [ContentProperty(nameof(Actions))]
    public sealed class EventTrigger : Freezable, IAttachable
    {
        public static readonly DependencyProperty EventNameProperty =
            DependencyProperty.Register(nameof(EventName), typeof(string), typeof(EventTrigger));

        // A dependency property, so that the actions get this trigger as inheritance context and
        // their bindings (ElementName, DataContext) resolve against the element.
        private static readonly DependencyPropertyKey ActionsPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(Actions), typeof(FreezableCollection<TriggerAction>), typeof(EventTrigger), new PropertyMetadata(null));

        private DependencyObject _associatedObject;
        private EventInfo _eventInfo;
        private Delegate _handler;

        public EventTrigger()
        {
            SetValue(ActionsPropertyKey, new FreezableCollection<TriggerAction>());
        }

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public FreezableCollection<TriggerAction> Actions => (FreezableCollection<TriggerAction>)GetValue(ActionsPropertyKey.DependencyProperty);

        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject != _associatedObject)
            {
                Detach();
                EventInfo eventInfo = dependencyObject.GetType().GetEvent(EventName)
                    ?? throw new ArgumentException($"{dependencyObject.GetType().Name} has no event {EventName}.");
                MethodInfo onEvent = typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);
                _handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, onEvent);
                eventInfo.AddEventHandler(dependencyObject, _handler);
                _eventInfo = eventInfo;
                _associatedObject = dependencyObject;
            }
        }

        public void Detach()
        {
            if (_associatedObject != null)
            {
                _eventInfo.RemoveEventHandler(_associatedObject, _handler);
                _associatedObject = null;
                _eventInfo = null;
                _handler = null;
            }
        }

        private void OnEvent(object sender, EventArgs eventArgs)
        {
            foreach (TriggerAction action in Actions)
            {
                action.CallInvoke(eventArgs);
            }
        }

        protected override Freezable CreateInstanceCore() => new EventTrigger();
    }
}
