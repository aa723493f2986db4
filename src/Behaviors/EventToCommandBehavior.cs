/*
 * Turns an event of a view into a command call. OnAttachedTo looks the event up by name at
 * runtime, builds a delegate to OnEvent of that event's handler type and subscribes it;
 * OnDetachingFrom removes that same delegate. The behavior copies the view's binding context, so
 * its Command and CommandParameter bindings resolve against the same object as the view.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Behaviors
{
    /// <summary>
    /// Runs Command when the named event of the view is raised, with CommandParameter, or the
    /// event's args when no parameter is given. It follows the view's binding context, and does
    /// nothing while that context is not yet set.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

        /// <summary>
        /// Kept so that detaching removes the exact delegate that was added.
        /// </summary>
        private Delegate handler;
        private EventInfo eventInfo;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;

            // EventName is read once here, so it must be set before the behavior is attached; a
            // later change is not applied. An unknown name throws.
            eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event named {EventName}");
            var method = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent));
            // OnEvent's object parameters let one method serve any handler type whose sender and
            // args are reference types, such as EventHandler or
            // EventHandler<TextChangedEventArgs>.
            handler = method.CreateDelegate(eventInfo.EventHandlerType, this);
            eventInfo.AddEventHandler(bindable, handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            eventInfo?.RemoveEventHandler(bindable, handler);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = ((BindableObject)sender).BindingContext;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            if (Command == null || BindingContext == null)
                return;

            // With no CommandParameter, a Clicked event passes its EventArgs. A set parameter
            // always wins, even when its value is false or 0, since only null falls through.
            var parameter = CommandParameter ?? eventArgs;
            if (Command.CanExecute(parameter))
                Command.Execute(parameter);
        }
    }
}
