/*
 * Command that stores the current and the new password and hands both to the manager's
 * PasswordForChange when executed.
 */
using Raso01Skno;

namespace Raso01SknoService.Commands
{
    public class ChangePasswordCommand : Raso01ManagerCommand
    {
        private readonly string _newPassword;
        private readonly string _password;

        public ChangePasswordCommand(string password, string newPassword, Raso01Manager manager) : base(manager)
        {
            _password = password;
            _newPassword = newPassword;
        }

        protected override void Work()
        {
            // The manager takes the new password first and the current one second, the reverse of
            // this constructor's order.
            Manager.PasswordForChange(_newPassword, _password);
        }
    }
}
