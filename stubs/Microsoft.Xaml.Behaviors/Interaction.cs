// Stand-in for Microsoft.Xaml.Behaviors (not served here): Interaction, the attached Behaviors and Triggers collections of an element (b:Interaction.Behaviors / b:Interaction.Triggers in XAML).
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// The first Get creates the element's collection, stores it on the element and attaches it,
    /// so that what is added later (in XAML or code) is attached at once.
    /// </summary>
    public static class Interaction
    {
        // Registered under other names than Behaviors and Triggers, so that XAML reaches the
        // collections only through GetBehaviors and GetTriggers, which create them.
        private static readonly DependencyProperty BehaviorCollectionProperty =
            DependencyProperty.RegisterAttached("BehaviorCollection", typeof(BehaviorCollection), typeof(Interaction));

        private static readonly DependencyProperty TriggerCollectionProperty =
            DependencyProperty.RegisterAttached("TriggerCollection", typeof(TriggerCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            if (!(obj.GetValue(BehaviorCollectionProperty) is BehaviorCollection behaviors))
            {
                behaviors = new BehaviorCollection();
                obj.SetValue(BehaviorCollectionProperty, behaviors);
                behaviors.Attach(obj);
            }
            return behaviors;
        }

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            if (!(obj.GetValue(TriggerCollectionProperty) is TriggerCollection triggers))
            {
                triggers = new TriggerCollection();
                obj.SetValue(TriggerCollectionProperty, triggers);
                triggers.Attach(obj);
            }
            return triggers;
        }
    }
}
