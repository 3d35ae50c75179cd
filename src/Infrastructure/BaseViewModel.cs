/*
 * Base for view models that raise PropertyChanged only when a property's value actually changes,
 * and that hand subclasses the event aggregator given at construction.
 */
namespace Com.SampleApp.Infrastructure.Common
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Microsoft.Practices.Prism.PubSubEvents;

    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        protected BaseViewModel(IEventAggregator eventAggregator)
        {
            EventAggregator = eventAggregator;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected IEventAggregator EventAggregator { get; private set; }

        protected void SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Equals(object, object) treats two nulls as equal and otherwise uses the stored
            // value's Equals, so setting Name to "Ann" twice raises just one event;
            // CallerMemberName supplies the calling property's name.
            if (Equals(storage, value))
            {
                return;
            }
            storage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
