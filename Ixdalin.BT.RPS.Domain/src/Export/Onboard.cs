/*
 * Onboard elements of an exported panel: LEDs, ground, function keys, key positions, inputs, main
 * power supplies and its RS232 port.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Onboard
    {
        public Led[] Leds { get; set; }

        public Ground Ground { get; set; }

        public FunctionKey[] FunctionKeys { get; set; }

        public KeyPosition[] KeyPositions { get; set; }

        public Input[] Inputs { get; set; }

        public MainPower[] MainPowers { get; set; }

        public RS232 RS232 { get; set; }
    }
}
