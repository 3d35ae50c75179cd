// Stand-in for the parts of Prism 5 that this module calls; Prism is not served by the package registry here.
namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public enum InitializationMode
    {
        WhenAvailable,
        OnDemand
    }
}

namespace Microsoft.Practices.Prism.MefExtensions.Modularity
{
    using System;
    using System.ComponentModel.Composition;
    using Microsoft.Practices.Prism.Modularity;

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ModuleExportAttribute : ExportAttribute
    {
        public ModuleExportAttribute(Type moduleType) : base(typeof(IModule))
        {
            ModuleName = moduleType.Name;
        }

        public string ModuleName { get; private set; }

        public InitializationMode InitializationMode { get; set; }
    }
}

namespace Microsoft.Practices.Prism.Commands
{
    using System;
    using System.Windows.Input;

    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _executeMethod;

        public DelegateCommand(Action<T> executeMethod)
        {
            _executeMethod = executeMethod;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers added to CanExecuteChanged are dropped in this stub, so the event is never
            // raised, unlike Prism's DelegateCommand, which raises it through
            // RaiseCanExecuteChanged.
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _executeMethod((T)parameter);
        }
    }
}

namespace Microsoft.Practices.Prism.PubSubEvents
{
    using System;
    using System.Collections.Generic;

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, object> _events = new Dictionary<Type, object>();

        public TEventType GetEvent<TEventType>() where TEventType : new()
        {
            object existing;
            if (!_events.TryGetValue(typeof(TEventType), out existing))
            {
                existing = new TEventType();
                _events[typeof(TEventType)] = existing;
            }
            return (TEventType)existing;
        }
    }

    public class PubSubEvent<TPayload>
    {
        private readonly List<Action<TPayload>> _subscribers = new List<Action<TPayload>>();

        /// <summary>
        /// This stub holds each subscriber by strong reference and returns nothing, while Prism's
        /// Subscribe keeps a weak reference by default and returns a SubscriptionToken.
        /// </summary>
        public void Subscribe(Action<TPayload> action)
        {
            _subscribers.Add(action);
        }

        public void Publish(TPayload payload)
        {
            foreach (var subscriber in _subscribers)
            {
                subscriber(payload);
            }
        }
    }
}

namespace Microsoft.Practices.Prism.Interactivity.InteractionRequest
{
    public interface IInteractionRequest
    {
    }

    public class Notification
    {
    }

    public class Confirmation : Notification
    {
    }

    public class InteractionRequest<T> : IInteractionRequest
    {
    }
}
