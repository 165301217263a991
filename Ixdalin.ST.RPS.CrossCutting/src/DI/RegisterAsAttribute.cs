using System;

namespace Ixdalin.ST.RPS.CrossCutting.DI
{
    /// <summary>
    /// Registers the marked class under the given service types when the container scans the
    /// assemblies (Container.RegisterServicesByAttribute); AsSelf also registers the class itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class RegisterAsAttribute : Attribute
    {
        public RegisterAsAttribute(params Type[] types)
        {
            Types = types ?? new Type[0];
        }

        public Type[] Types { get; }

        public bool AsSelf { get; set; }
    }
}
