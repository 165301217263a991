using System.Collections.Generic;
using System.Linq;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.UpgradeChecker;

/// <summary>
/// Runs every registered validator; the upgrade is possible only when all of them allow it, and the
/// reasons of all of them are returned together.
/// </summary>
[RegisterAs(typeof(IUpgradeChecker))]
public class UpgradeChecker : IUpgradeChecker
{
    private readonly IEnumerable<IUpgradeCheckerValidator> _validators;

    public UpgradeChecker(IEnumerable<IUpgradeCheckerValidator> validators)
    {
        _validators = validators;
    }

    public CanUpgradeResponse CanUpgradeTo(CanUpgradeRequest request)
    {
        var responses = _validators.Select(validator => validator.CanUpgradeTo(request)).ToArray();

        return new CanUpgradeResponse
        {
            Result = responses.All(response => response.Result),
            Reasons = responses.SelectMany(response => response.Reasons).ToArray(),
        };
    }
}
