/*
 * Registers a Prism module through MEF that loads only on demand; its initialization just writes a
 * debug trace.
 */
namespace Com.SampleApp.Module.HelloWorld
{
    using System.Diagnostics;
    using Microsoft.Practices.Prism.MefExtensions.Modularity;
    using Microsoft.Practices.Prism.Modularity;
    [ModuleExport(typeof(HelloModule), InitializationMode = InitializationMode.OnDemand)]
    public class HelloModule : IModule
    {

        public void Initialize()
        {
            Debug.WriteLine("HelloModule module Initialized.....");
        }
    }
}
