/*
 * A runnable action with a CanExecute flag that callers can check before calling Execute.
 */
namespace Raso01SknoService.Commands
{
    public interface ICommand
    {
        bool CanExecute { get; }
        void Execute();
    }
}
