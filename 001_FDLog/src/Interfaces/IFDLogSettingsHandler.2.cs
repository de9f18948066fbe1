namespace FDLog.Interfaces
{
    public interface IFDLogSettingsHandler
    {
        IFDLogSettings Deserialize();
        bool Serialize(IFDLogSettings m_FDLogSettings, ref string errorMessage);
    }
}
