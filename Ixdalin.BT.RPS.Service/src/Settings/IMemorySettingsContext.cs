/*
 * Gets and sets settings by name in memory. The nullable result of Get allows for a name with no
 * setting.
 */
namespace Ixdalin.BT.RPS.Service.Settings
{
   public interface IMemorySettingsContext
   {
      Setting? Get(SettingName name);
      void Set(Setting setting);
   }
}
