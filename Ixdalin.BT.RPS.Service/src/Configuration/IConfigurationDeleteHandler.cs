/*
 * Declares removal of a single configuration, identified by its Guid.
 */
using System;

namespace Ixdalin.BT.RPS.Service.Configuration
{
    public interface IConfigurationDeleteHandler
    {
        void DeleteById(Guid configurationId);
    }
}
