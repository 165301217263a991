/*
 * Saves a configuration whose request the caller fills in through a callback; TrySave returns a
 * bool.
 */
using System;

namespace Ixdalin.BT.RPS.Service.Configuration.Save
{
    public interface ISaveConfiguration
    {
        void Save(Action<SaveConfigurationRequest> request);

        bool TrySave(Action<SaveConfigurationRequest> request);
    }
}
