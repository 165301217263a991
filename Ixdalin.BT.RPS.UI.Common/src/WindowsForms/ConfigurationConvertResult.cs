/*
 * Mutable result of a configuration conversion: an id, two flags and a message builder the
 * constructor creates, so it starts empty, not null.
 */
using System;
using System.Text;

namespace Ixdalin.BT.RPS.UI.Common.WindowsForms
{
    public class ConfigurationConvertResult
    {
        public ConfigurationConvertResult()
        {
            this.MessageContainer = new StringBuilder();
        }

        public Guid ConfigurationId { get; set; }

        public bool OpenConfiguration { get; set; }

        public bool SuccessfullyConverted { get; set; }

        public StringBuilder MessageContainer { get; set; }
    }
}
