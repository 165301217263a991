using System.Collections;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Schema;

namespace Ixdalin.BT.RPS.Service.Patterns;

/// <summary>
/// The activation patterns offered for a notification circuit, and the one it defaults to. An empty
/// instance offers none and defaults to Continuous.
/// </summary>
public class ActivationPatterns : IEnumerable<ActivationPatternData>
{
    private readonly ActivationPatternData[] _patterns;

    public ActivationPatterns()
        : this(new ActivationPatternData[0], ActivationPattern.Continuous)
    {
    }

    public ActivationPatterns(ActivationPatternData[] requiredPatterns, ActivationPattern defaultPattern)
    {
        _patterns = requiredPatterns ?? new ActivationPatternData[0];
        Default = defaultPattern;
    }

    public ActivationPattern Default { get; }

    public IEnumerator<ActivationPatternData> GetEnumerator() => ((IEnumerable<ActivationPatternData>)_patterns).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
