// Stand-in for System.Windows.Interactivity (Blend SDK): Interaction.Triggers attaches triggers to
// an element; a trigger runs its actions (TriggerAction<T>) when it fires; EventTrigger fires on a
// named event of the element or of its SourceObject (e.g. an InteractionRequest's Raised event,
// whose event args then reach the actions as their parameter).
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// The attached trigger collection: &lt;i:Interaction.Triggers&gt; in XAML.
    /// </summary>
    public static class Interaction
    {
        public static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached(
            "ShadowTriggers", typeof(TriggerCollection), typeof(Interaction), new PropertyMetadata(null));

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection(obj);
                obj.SetValue(TriggersProperty, triggers);
            }
            return triggers;
        }
    }

    /// <summary>
    /// Triggers of one element; each one added is attached to it.
    /// </summary>
    public sealed class TriggerCollection : FreezableCollection<TriggerBase>
    {
        private readonly DependencyObject owner;

        internal TriggerCollection(DependencyObject owner)
        {
            this.owner = owner;
            ((INotifyCollectionChanged)this).CollectionChanged += OnChanged;
        }

        private void OnChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (TriggerBase trigger in e.OldItems)
                {
                    trigger.Detach();
                }
            }
            if (e.NewItems != null)
            {
                foreach (TriggerBase trigger in e.NewItems)
                {
                    trigger.Attach(owner);
                }
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new TriggerCollection(owner);
        }
    }

    /// <summary>
    /// Actions of one trigger; each one added is attached to the trigger's element.
    /// </summary>
    public sealed class TriggerActionCollection : FreezableCollection<TriggerAction>
    {
        internal TriggerBase Owner { get; set; }

        internal TriggerActionCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnChanged;
        }

        private void OnChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (TriggerAction action in e.OldItems)
                {
                    action.AssociatedElement = null;
                }
            }
            if (e.NewItems != null && Owner != null)
            {
                foreach (TriggerAction action in e.NewItems)
                {
                    action.AssociatedElement = Owner.AssociatedElement;
                }
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new TriggerActionCollection();
        }
    }

    /// <summary>
    /// Runs its actions when it fires.
    /// </summary>
    [ContentProperty("Actions")]
    public abstract class TriggerBase : Animatable
    {
        private static readonly DependencyPropertyKey ActionsPropertyKey = DependencyProperty.RegisterReadOnly(
            "Actions", typeof(TriggerActionCollection), typeof(TriggerBase), new PropertyMetadata(null));

        public static readonly DependencyProperty ActionsProperty = ActionsPropertyKey.DependencyProperty;

        protected TriggerBase()
        {
            var actions = new TriggerActionCollection { Owner = this };
            SetValue(ActionsPropertyKey, actions);
        }

        public TriggerActionCollection Actions
        {
            get { return (TriggerActionCollection)GetValue(ActionsProperty); }
        }

        protected DependencyObject AssociatedObject { get; private set; }

        internal DependencyObject AssociatedElement
        {
            get { return AssociatedObject; }
        }

        internal void Attach(DependencyObject element)
        {
            AssociatedObject = element;
            foreach (TriggerAction action in Actions)
            {
                action.AssociatedElement = element;
            }
            OnAttached();
        }

        internal void Detach()
        {
            OnDetaching();
            foreach (TriggerAction action in Actions)
            {
                action.AssociatedElement = null;
            }
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected void InvokeActions(object parameter)
        {
            foreach (TriggerAction action in Actions)
            {
                action.CallInvoke(parameter);
            }
        }
    }

    /// <summary>
    /// Fires when the named event of the source (SourceObject, or else the element) is raised.
    /// </summary>
    public class EventTrigger : TriggerBase
    {
        public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register(
            "EventName", typeof(string), typeof(EventTrigger), new PropertyMetadata("Loaded", OnSourceChanged));

        public static readonly DependencyProperty SourceObjectProperty = DependencyProperty.Register(
            "SourceObject", typeof(object), typeof(EventTrigger), new PropertyMetadata(null, OnSourceChanged));

        private static readonly MethodInfo HandlerMethod =
            typeof(EventTrigger).GetMethod("OnSourceEvent", BindingFlags.NonPublic | BindingFlags.Instance);

        private object hookedSource;
        private EventInfo hookedEvent;
        private Delegate handler;

        public EventTrigger()
        {
        }

        public EventTrigger(string eventName)
        {
            EventName = eventName;
        }

        public string EventName
        {
            get { return (string)GetValue(EventNameProperty); }
            set { SetValue(EventNameProperty, value); }
        }

        public object SourceObject
        {
            get { return GetValue(SourceObjectProperty); }
            set { SetValue(SourceObjectProperty, value); }
        }

        /// <summary>
        /// Runs the actions with the event's arguments as their parameter.
        /// </summary>
        protected virtual void OnEvent(EventArgs eventArgs)
        {
            InvokeActions(eventArgs);
        }

        protected override void OnAttached()
        {
            Hook();
        }

        protected override void OnDetaching()
        {
            Unhook();
        }

        protected override Freezable CreateInstanceCore()
        {
            return new EventTrigger();
        }

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var trigger = (EventTrigger)d;
            if (trigger.AssociatedElement != null)
            {
                trigger.Unhook();
                trigger.Hook();
            }
        }

        private void Hook()
        {
            // Once SourceObject is set (e.g. bound to a view model's request), only it is the
            // source, and a null value hooks nothing until the binding delivers one.
            bool sourceSet = ReadLocalValue(SourceObjectProperty) != DependencyProperty.UnsetValue;
            object source = sourceSet ? SourceObject : AssociatedElement;
            if (source == null || string.IsNullOrEmpty(EventName))
            {
                return;
            }
            EventInfo info = source.GetType().GetEvent(EventName);
            if (info == null)
            {
                throw new ArgumentException(source.GetType().Name + " has no event named " + EventName + ".");
            }
            // Any (object sender, SomeEventArgs e) handler type can call OnSourceEvent.
            handler = Delegate.CreateDelegate(info.EventHandlerType, this, HandlerMethod);
            info.AddEventHandler(source, handler);
            hookedSource = source;
            hookedEvent = info;
        }

        private void Unhook()
        {
            if (hookedSource != null)
            {
                hookedEvent.RemoveEventHandler(hookedSource, handler);
                hookedSource = null;
                hookedEvent = null;
                handler = null;
            }
        }

        private void OnSourceEvent(object sender, EventArgs e)
        {
            OnEvent(e);
        }
    }

    /// <summary>
    /// Something a trigger does; Invoke gets the trigger's parameter.
    /// </summary>
    public abstract class TriggerAction : Animatable
    {
        private DependencyObject associatedObject;

        internal TriggerAction()
        {
        }

        protected DependencyObject AssociatedObject
        {
            get { return associatedObject; }
        }

        internal DependencyObject AssociatedElement
        {
            get { return associatedObject; }
            set
            {
                if (ReferenceEquals(associatedObject, value))
                {
                    return;
                }
                if (associatedObject != null)
                {
                    OnDetaching();
                }
                associatedObject = value;
                if (associatedObject != null)
                {
                    OnAttached();
                }
            }
        }

        internal void CallInvoke(object parameter)
        {
            if (associatedObject != null)
            {
                Invoke(parameter);
            }
        }

        protected abstract void Invoke(object parameter);

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>
    /// An action for elements of type T; AssociatedObject is the element.
    /// </summary>
    public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
    {
        protected new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }
    }
}
