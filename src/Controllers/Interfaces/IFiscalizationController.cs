/*
 * Fiscalization state: serial number, station mode, Unp, and a password check returning null, true
 * or false.
 */
namespace Raso01SknoService.Controllers.Interfaces
{
    public interface IFiscalizationController:IController
    {
        string SerialNumber { get; }

        bool IsOneStation { get; }
        bool IsFiscalization { get; } 
        string Unp { get; }
        bool? ValidatePassword();

    }
}
