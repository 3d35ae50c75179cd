/*
 * Contract for the hello view model: two editable text properties and a submit command.
 */
namespace Com.SampleApp.Module.HelloWorld.Interfaces
{
    using System.Windows.Input;

    public interface IHelloViewModel
    {
        string Name { get; set; }

        string Message { get; set; }

        ICommand SubmitCommand { get; }
    }
}
