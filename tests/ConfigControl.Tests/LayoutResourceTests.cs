using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace ConfigControl.Tests
{
    /// <summary>
    /// Every form or control of the parts that reads its layout through ResourceManager(typeof(X)) finds X's
    /// embedded resources (else opening it ends the program with MissingManifestResourceException).
    /// </summary>
    public class LayoutResourceTests
    {
        // 001's node-dialog layouts: a missing one gives the generic property grid (024 CDefaultDialog).
        private static readonly string[] Open = { "AppResources." };

        [Fact]
        public void Every_layout_a_form_reads_is_embedded()
        {
            var missing = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "0*.dll")
                .SelectMany(f => Assembly.LoadFrom(f).GetTypes())
                .SelectMany(t => t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name.StartsWith("InitializeComponent")).SelectMany(m => LayoutsRead(m)))
                .Where(t => !t.Assembly.GetManifestResourceNames().Contains(t.Namespace + "." + t.Name + ".resources"))
                .Select(t => t.FullName).Where(n => !Open.Any(n.StartsWith)).Distinct();

            Assert.Empty(missing);
        }

        /// <summary>
        /// The types X of the method's "ldtoken X; call GetTypeFromHandle; newobj ResourceManager(Type)".
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Type> LayoutsRead(MethodInfo m)
        {
            var il = m.GetMethodBody().GetILAsByteArray();
            for (int i = 0; i + 15 <= il.Length; i++)
            {
                if (il[i] == 0xD0 && il[i + 5] == 0x28 && il[i + 10] == 0x73
                    && m.Module.ResolveMethod(BitConverter.ToInt32(il, i + 11)) is ConstructorInfo c && typeof(ResourceManager).IsAssignableFrom(c.DeclaringType))
                {
                    yield return m.Module.ResolveType(BitConverter.ToInt32(il, i + 1));
                }
            }
        }
    }
}
