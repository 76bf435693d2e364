namespace Raso01SknoService.Auxiliary.Interfaces
{
    /// <summary>
    /// Loads and saves the connection settings.
    /// </summary>
    public interface ISettingManager : ISettingLoader, ISettingSaver
    {
    }
}
