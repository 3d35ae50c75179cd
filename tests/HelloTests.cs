/*
 * xUnit tests that compose HelloModule and HelloViewModel in a MEF container sharing one
 * EventAggregator. They check property-change notification, the module's on-demand metadata and
 * its Debug trace on Initialize, and the question-then-result sequence that SubmitCommand
 * publishes. xUnit builds a new instance of the class for each test, so every test gets a fresh
 * container and aggregator.
 */
namespace Com.SampleApp.Module.HelloWorld.Tests
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using Com.SampleApp.Infrastructure.PubSubEvents;
    using Com.SampleApp.Module.HelloWorld.Interfaces;
    using Com.SampleApp.Module.HelloWorld.ViewModels;
    using Microsoft.Practices.Prism.Modularity;
    using Microsoft.Practices.Prism.PubSubEvents;
    using Xunit;

    public class HelloTests
    {
        private readonly EventAggregator _eventAggregator = new EventAggregator();
        private readonly CompositionContainer _container = new CompositionContainer(new TypeCatalog(typeof(HelloModule), typeof(HelloViewModel)));

        public HelloTests()
        {
            // Registered before any lookup, so parts that import IEventAggregator receive the same
            // instance that the tests subscribe to.
            _container.ComposeExportedValue<IEventAggregator>(_eventAggregator);
        }

        [Fact]
        public void EditingNameAndMessageRaisesPropertyChangedOnlyForNewValues()
        {
            var model = _container.GetExportedValue<IHelloViewModel>();
            var changed = new List<string>();
            ((INotifyPropertyChanged)model).PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            model.Name = "Ann";
            // Each assignment is repeated to check that SetProperty suppresses the second event,
            // so the expected list holds one name per property.
            model.Name = "Ann";
            model.Message = "Hello";
            model.Message = "Hello";
            Assert.Equal(new[] { "Name", "Message" }, changed);
        }

        [Fact]
        public void HelloModuleLoadsOnDemandAndReportsInitialization()
        {
            // Single fails the test if the catalog yields no IModule export or more than one.
            var module = _container.GetExports<IModule, IDictionary<string, object>>().Single();
            Assert.Equal(InitializationMode.OnDemand, module.Metadata["InitializationMode"]);
            var writer = new StringWriter();
            var listener = new TextWriterTraceListener(writer);
            // The listener captures Debug output only while Initialize runs and is removed right
            // after, so later tests do not write into this writer.
            Debug.Listeners.Add(listener);
            module.Value.Initialize();
            Debug.Listeners.Remove(listener);
            Assert.Contains("HelloModule module Initialized.....", writer.ToString());
        }

        [Theory]
        [InlineData(true, MessageType.Info, "Data submitted successfully!")]
        [InlineData(false, MessageType.Error, "Submission cancelled!")]
        public void SubmitAsksAndReportsTheAnswer(bool answer, MessageType type, string message)
        {
            var published = new List<MessageBoxEventArgs>();
            _eventAggregator.GetEvent<MessageBoxEvent>().Subscribe(published.Add);
            _container.GetExportedValue<IHelloViewModel>().SubmitCommand.Execute(null);
            // Single asserts that exactly one event, the modal question, is published before any
            // answer is given.
            var question = published.Single();
            Assert.Equal(MessageType.Question, question.MessageType);
            Assert.True(question.IsModalMessage);
            // Invoking the callback simulates the user's reply: true must produce an Info success
            // message and false an Error cancellation, and neither follow-up carries a callback.
            question.CallbackAction(answer);
            Assert.Equal(2, published.Count);
            Assert.Equal(type, published[1].MessageType);
            Assert.Equal(message, published[1].Message);
            Assert.Null(published[1].CallbackAction);
        }
    }
}
