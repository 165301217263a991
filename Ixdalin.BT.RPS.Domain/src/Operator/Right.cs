/*
 * Plain settable record of one operator right: a type, an action and a target from the schema
 * namespace, plus two separate On and Off flags.
 */
using System;
using Ixdalin.BT.RPS.Domain.Schema;

namespace Ixdalin.BT.RPS.Domain.Operator
{
    public class Right
    {
        public RightType Type {get; set;}
        public RightAction Action {get; set;}
        public RightTarget Target {get; set;}
        public bool On {get; set;}
        public bool Off {get; set;}
    }
}
