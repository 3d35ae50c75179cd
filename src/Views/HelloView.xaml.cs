/*
 * View placed in the header region whose view model MEF injects through the imported Model
 * property, which stores it as the DataContext for XAML bindings.
 */
namespace Com.SampleApp.Module.HelloWorld.Views
{
    using Com.SampleApp.Infrastructure.Behaviour;
    using System.Windows.Controls;
    using System.ComponentModel.Composition;
    using Com.SampleApp.Module.HelloWorld.Interfaces;
    [ViewExport(RegionName = "HeaderRegion")]
    public partial class HelloView : UserControl
    {
        public HelloView()
        {
            this.InitializeComponent();
        }
        [Import]
        public IHelloViewModel Model
        {
            get
            {
                // Returns null when DataContext holds anything other than an IHelloViewModel.
                return this.DataContext as IHelloViewModel;
            }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
