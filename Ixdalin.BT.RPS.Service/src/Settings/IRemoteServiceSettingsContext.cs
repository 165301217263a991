/*
 * Gets and sets settings by name, with an extra Set overload that takes an array of settings at
 * once.
 */
namespace Ixdalin.BT.RPS.Service.Settings
{
   public interface IRemoteServiceSettingsContext
   {
      Setting? Get(SettingName name);
      void Set(Setting setting);
      void Set(Setting[] settings);
   }
}
