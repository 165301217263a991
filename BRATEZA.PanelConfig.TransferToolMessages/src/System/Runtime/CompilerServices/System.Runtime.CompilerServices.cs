/*
 * Declares a module-level attribute that holds one integer version, set once through its
 * constructor.
 */
namespace System.Runtime.CompilerServices {
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute {
        public readonly int Version;

        public RefSafetyRulesAttribute(int c) {
            this.Version = c;
        }
    }
}
