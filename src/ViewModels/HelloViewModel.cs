/*
 * View model for a hello screen that holds two text properties and turns a submit command into a
 * two-step dialog exchange over the event aggregator. SubmitCommand calls SubmitExecute, which
 * publishes a modal question whose callback is ResponseCallback. That callback publishes a second
 * modal message whose content depends on the answer. The two interaction requests are created in
 * the constructor and exposed only as IInteractionRequest for binding.
 */
namespace Com.SampleApp.Module.HelloWorld.ViewModels
{
    using System.Windows.Input;
    using Com.SampleApp.Infrastructure.Common;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.PubSubEvents;

    using Com.SampleApp.Module.HelloWorld.Interfaces;
    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
    using System.ComponentModel.Composition;
    using Com.SampleApp.Infrastructure.PubSubEvents;

    /// <summary>
    /// NonShared gives every import its own instance, so each view gets separate Name and Message
    /// state.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IHelloViewModel))]
    public class HelloViewModel : BaseViewModel, IHelloViewModel
    {
        public ICommand SubmitCommand
        {
            get;
            private set;
        }
        private readonly InteractionRequest<Confirmation> _confirmationInteractionRequest;
        private readonly InteractionRequest<Notification> _notificationInteractionRequest;
        private string _name;
        private string _message;

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value); }
        }

        [ImportingConstructor]
        public HelloViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            // SubmitExecute ignores the command parameter, so any binding parameter, including
            // null, works.
            SubmitCommand = new DelegateCommand<object>(SubmitExecute);
            _confirmationInteractionRequest = new InteractionRequest<Confirmation>();
            _notificationInteractionRequest = new InteractionRequest<Notification>();
        }
        public IInteractionRequest ConfirmationInteractionRequest
        {
            get { return _confirmationInteractionRequest; }
        }

        public IInteractionRequest NotificationInteractionRequest
        {
            get { return _notificationInteractionRequest; }
        }

        public void SubmitExecute(object obj)
        {
            // Nothing is shown here: a subscriber to MessageBoxEvent must display the question and
            // call CallbackAction with the user's answer, or ResponseCallback never runs.
            EventAggregator.GetEvent<MessageBoxEvent>().Publish(new MessageBoxEventArgs
            {
                Title = "Question",
                CallbackAction = ResponseCallback,
                IsModalMessage = true,
                Message = "Data will be submitted to the order management system.\r\nDo you want to continue?",
                MessageType = MessageType.Question
            });
        }
        private void ResponseCallback(bool confirmed)
        {
            // A true answer produces an Info message and false an Error message. Both replies pass
            // a null callback, so the exchange ends after the second dialog.
            if (confirmed)
            {
                EventAggregator.GetEvent<MessageBoxEvent>().Publish(new MessageBoxEventArgs
                {
                    Title = "Response",
                    CallbackAction = null,
                    IsModalMessage = true,
                    Message = "Data submitted successfully!",
                    MessageType = MessageType.Info
                });
            }
            else
            {
                EventAggregator.GetEvent<MessageBoxEvent>().Publish(new MessageBoxEventArgs
                {
                    Title = "Response",
                    CallbackAction = null,
                    IsModalMessage = true,
                    Message = "Submission cancelled!",
                    MessageType = MessageType.Error
                });
            }
        }
    }
}
