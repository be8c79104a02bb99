// Stand-in for Microsoft.Xaml.Behaviors (not served here): the collections that Interaction keeps on an element (BehaviorCollection, TriggerCollection), which attach their items to it.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// What a behavior or trigger does when its collection is attached to an element or leaves it.
    /// </summary>
    internal interface IAttachable
    {
        void Attach(DependencyObject dependencyObject);

        void Detach();
    }

    /// <summary>
    /// While the collection is attached to an element, items added are attached to that element
    /// and items removed are detached.
    /// </summary>
    public abstract class AttachableCollection<T> : FreezableCollection<T> where T : DependencyObject
    {
        // The items as of the last change: Clear reports no old items, so removed items are found
        // by comparing with this list.
        private List<T> _items = new List<T>();

        internal AttachableCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        internal DependencyObject AssociatedObject { get; private set; }

        internal void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            foreach (T item in this)
            {
                ((IAttachable)item).Attach(dependencyObject);
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            List<T> items = this.ToList();
            if (AssociatedObject != null)
            {
                foreach (T removed in _items.Except(items))
                {
                    ((IAttachable)removed).Detach();
                }
                foreach (T added in items.Except(_items))
                {
                    ((IAttachable)added).Attach(AssociatedObject);
                }
            }
            _items = items;
        }
    }

    /// <summary>
    /// The behaviors of one element (Interaction.GetBehaviors).
    /// </summary>
    public sealed class BehaviorCollection : AttachableCollection<Behavior>
    {
        protected override Freezable CreateInstanceCore() => new BehaviorCollection();
    }

    /// <summary>
    /// The triggers of one element (Interaction.GetTriggers).
    /// </summary>
    public sealed class TriggerCollection : AttachableCollection<EventTrigger>
    {
        protected override Freezable CreateInstanceCore() => new TriggerCollection();
    }
}
