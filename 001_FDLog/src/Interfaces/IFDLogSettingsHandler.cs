/*
 * Declares loading and saving of settings; Serialize returns false and reports the reason through
 * the ref message.
 */
namespace FDLog.Interfaces
{
    public interface IFDLogSettingsHandler
    {
        IFDLogSettings Deserialize();

        bool Serialize(IFDLogSettings fdLogSettings, ref string errorMessage);
    }
}
