using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using Ixdalin.BT.RPS.Service.Application;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace Ixdalin.BT.RPS.Launcher;

[RegisterAs(typeof(ICopyrightInformationProvider))]
[SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "It's instantiated by the container")]
public class CopyrightInformationProvider : ICopyrightInformationProvider
{
    public string GetCopyright()
    {
        var data = Assembly
            .GetExecutingAssembly()
            .GetCustomAttributes()
            .FirstOrDefault(m => m is AssemblyCopyrightAttribute) as AssemblyCopyrightAttribute;

        // Without that attribute the result is an empty string, never null.
        return data?.Copyright ?? string.Empty;
    }
}
