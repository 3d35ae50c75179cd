/*
 * Defines the payload that view models publish to ask the shell for a message box, and the event
 * type that carries it through the event aggregator.
 */
namespace Com.SampleApp.Infrastructure.PubSubEvents
{
    using System;
    using Microsoft.Practices.Prism.PubSubEvents;

    public enum MessageType
    {
        Info,
        Question,
        Error
    }

    public class MessageBoxEventArgs
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public MessageType MessageType { get; set; }

        public bool IsModalMessage { get; set; }

        /// <summary>
        /// When set, the receiver calls it with the user's answer; the console host treats null as
        /// a notice that needs no answer.
        /// </summary>
        public Action<bool> CallbackAction { get; set; }
    }

    public class MessageBoxEvent : PubSubEvent<MessageBoxEventArgs>
    {
    }
}
