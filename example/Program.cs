// Example host doing the WPF shell's part in a console; HelloView needs WPF and is not created here.
namespace Com.SampleApp.Example
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using Com.SampleApp.Infrastructure.PubSubEvents;
    using Com.SampleApp.Module.HelloWorld;
    using Com.SampleApp.Module.HelloWorld.Interfaces;
    using Com.SampleApp.Module.HelloWorld.ViewModels;
    using Microsoft.Practices.Prism.Modularity;
    using Microsoft.Practices.Prism.PubSubEvents;

    public static class Program
    {
        public static void Main()
        {
            // The catalog lists only HelloModule and HelloViewModel, so the module loop below sees
            // just the IModule exports those two types declare.
            var container = new CompositionContainer(new TypeCatalog(typeof(HelloModule), typeof(HelloViewModel)));
            var eventAggregator = new EventAggregator();
            // Registering the aggregator as an exported value lets the container hand this same
            // instance to parts that import IEventAggregator, so their published events reach the
            // subscriber added next.
            container.ComposeExportedValue<IEventAggregator>(eventAggregator);
            // The console subscriber stands in for the message box: it prints the event and, when
            // a callback is attached, calls it with true only for an exact "y" answer.
            eventAggregator.GetEvent<MessageBoxEvent>().Subscribe(args =>
            {
                Console.WriteLine("[{0}] {1}: {2}", args.MessageType, args.Title, args.Message);
                if (args.CallbackAction != null)
                {
                    Console.Write("Answer (y/n): ");
                    args.CallbackAction(Console.ReadLine() == "y");
                }
            });
            foreach (var module in container.GetExports<IModule, IDictionary<string, object>>())
            {
                // The metadata comes from the module's export attribute; OnDemand modules are
                // initialized only after the user types "y", and other modes are initialized at
                // once.
                if (InitializationMode.OnDemand.Equals(module.Metadata["InitializationMode"]))
                {
                    Console.Write("Load module {0}? (y/n): ", module.Metadata["ModuleName"]);
                    if (Console.ReadLine() != "y")
                    {
                        continue;
                    }
                }
                module.Value.Initialize();
                if (module.Value is HelloModule)
                {
                    // The view model comes from the same container, so executing SubmitCommand
                    // publishes its question through the shared aggregator into the console
                    // subscriber above.
                    var model = container.GetExportedValue<IHelloViewModel>();
                    Console.Write("Name: ");
                    model.Name = Console.ReadLine();
                    Console.Write("Message: ");
                    model.Message = Console.ReadLine();
                    model.SubmitCommand.Execute(null);
                }
            }
        }
    }
}
