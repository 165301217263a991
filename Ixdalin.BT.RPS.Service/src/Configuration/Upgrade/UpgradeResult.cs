namespace Ixdalin.BT.RPS.Service.Configuration.Upgrade
{
   public enum UpgradeResult
   {
      /// <summary>
      /// Converting the configuration was successful
      /// </summary>
      SuccessfullyUpgraded,

      /// <summary>
      /// The configuration has non-EN5413 compliant devices and cannot be upgraded
      /// as EN5413 compliant configuration
      /// </summary>
      NonEn5413CompliantDevices,

      /// <summary>
      /// The loaded configuration xml file has a structure which is not compatible
      /// with the DSD
      /// </summary>
      InvalidXmlFile,

      /// <summary>
      /// Returned when the configuration's panel type was not converted.
      /// </summary>
      PanelTypeNotUpgraded,

      // Results the upgrade handlers of 015 and 012 report. Ok is the result the chain leaves
      // when no handler changes it, the same as SuccessfullyUpgraded.
      Ok = SuccessfullyUpgraded,

      Failed = PanelTypeNotUpgraded + 1,

      WrongFile,

      InvalidPackage,

      LsnBusNotEn,

      ConvertedFileDifference
   }
}
