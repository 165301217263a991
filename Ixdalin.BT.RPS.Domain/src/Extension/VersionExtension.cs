using System;

namespace Ixdalin.BT.RPS.Domain.Extension
{
    /// <summary>
    /// Version comparisons in which a part left out counts as 0, so 2.7 equals 2.7.0.0.
    /// </summary>
    public static class VersionExtension
    {
        /// <summary>
        /// Keeps the first <paramref name="fieldCount"/> parts (1 to 4), e.g. 2.7.3.1 rebased to 2 is 2.7.
        /// </summary>
        public static Version Rebase(this Version source, int fieldCount)
        {
            // An unset Build or Revision is -1 in Version, so each kept part is clamped to at
            // least 0.
            var parts = new[] { source.Major, source.Minor, source.Build, source.Revision };
            switch (fieldCount)
            {
                case 1: return new Version(parts[0], 0);
                case 2: return new Version(parts[0], Math.Max(parts[1], 0));
                case 3: return new Version(parts[0], Math.Max(parts[1], 0), Math.Max(parts[2], 0));
                case 4: return new Version(parts[0], Math.Max(parts[1], 0), Math.Max(parts[2], 0), Math.Max(parts[3], 0));
                // Any count outside 1 to 4 throws.
                default: throw new ArgumentOutOfRangeException(nameof(fieldCount));
            }
        }

        public static int CompareToIgnoringMissingParts(this Version source, Version other) => source.Rebase(4).CompareTo(other.Rebase(4));

        public static bool IsEqualTo(this Version source, Version other) => source.CompareToIgnoringMissingParts(other) == 0;

        public static bool IsLessThan(this Version source, Version other) => source.CompareToIgnoringMissingParts(other) < 0;

        public static bool IsLessThanOrEqualTo(this Version source, Version other) => source.CompareToIgnoringMissingParts(other) <= 0;

        public static bool IsGreaterThan(this Version source, Version other) => source.CompareToIgnoringMissingParts(other) > 0;

        public static bool IsGreaterThanOrEqualTo(this Version source, Version other) => source.CompareToIgnoringMissingParts(other) >= 0;
    }
}
