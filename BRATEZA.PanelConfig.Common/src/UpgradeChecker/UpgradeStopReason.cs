/*
 * Describes one reason that blocks an upgrade, or only warns about it when IsWarning is set, tied
 * to a panel's network group, network node and device node. String arguments keyed by
 * UpgradeStopReasonArgument carry details such as a slot number or country code. Validators create
 * a reason, set its arguments, then add it to a response.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.UpgradeChecker
{
    public sealed class UpgradeStopReason : IEquatable<UpgradeStopReason>
    {
        /// <summary>
        /// Each argument key holds at most one value; a second SetArgument for the same key makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        private readonly Dictionary<UpgradeStopReasonArgument, string> _arguments;

        /// <summary>
        /// Creates a blocking reason whose IsWarning is false.
        /// </summary>
        public UpgradeStopReason(int netGroup, int netNode, DeviceNodeName node, UpgradeStopReasonEnum reason)
            : this(netGroup, netNode, node, reason, false)
        {
        }

        public UpgradeStopReason(int netGroup, int netNode, DeviceNodeName node, UpgradeStopReasonEnum reason, bool isWarning)
        {
            this.NetGroup = netGroup;
            this.NetNode = netNode;
            this.Node = node;
            this.Reason = reason;
            this.IsWarning = isWarning;
            this._arguments = new Dictionary<UpgradeStopReasonArgument, string>();
        }

        public int NetGroup { get; }

        public int NetNode { get; }

        public DeviceNodeName Node { get; }

        public UpgradeStopReasonEnum Reason { get; }

        public bool IsWarning { get; }

        public void SetArgument(UpgradeStopReasonArgument argument, string value)
        {
            // Null, empty and whitespace-only values are rejected, so every stored argument has
            // visible text.
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException(nameof(UpgradeStopReason));
            }

            this._arguments.Add(argument, value);
        }

        public string GetArgument(UpgradeStopReasonArgument argument)
        {
            // A key that was never set reads as an empty string rather than throwing.
            if (!this._arguments.ContainsKey(argument))
            {
                return string.Empty;
            }

            return this._arguments[argument];
        }

        public bool Equals(UpgradeStopReason other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Compares location, node, reason and the argument key/value pairs in both directions,
            // so equal reasons must hold exactly the same pairs; IsWarning is not compared.
            return this.NetGroup == other.NetGroup &&
                   this.NetNode == other.NetNode &&
                   this.Node.Equals(other.Node) &&
                   this.Reason == other.Reason &&
                   !this._arguments.Except(other._arguments).Any() &&
                   !other._arguments.Except(this._arguments).Any();
        }

        public override bool Equals(object obj) => ReferenceEquals(this, obj) || obj is UpgradeStopReason item && Equals(item);

        public override int GetHashCode()
        {
            unchecked
            {
                // Arguments and IsWarning are left out of the hash, which stays consistent with
                // Equals because reasons that compare equal share every hashed field; each field
                // is folded in by multiply-then-XOR, and unchecked lets overflow wrap.
                int hashCode = this.NetGroup;
                hashCode = (hashCode * 397) ^ this.NetNode;
                hashCode = (hashCode * 397) ^ this.Node.GetHashCode();
                hashCode = (hashCode * 397) ^ (int)this.Reason;
                return hashCode;
            }
        }
    }
}
