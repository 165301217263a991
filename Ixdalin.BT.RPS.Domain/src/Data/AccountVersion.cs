using System;

namespace Ixdalin.BT.RPS.Domain.Data
{
    /// <summary>
    /// Version of a panel account (firmware generation). Versions order by <see cref="VersionNumber"/>
    /// (major, iteration): Version2Iteration7 is 2.7 and comes after Version2Iteration5 and before Version3Iteration1.
    /// </summary>
    public sealed class AccountVersion : IEquatable<AccountVersion>, IComparable<AccountVersion>
    {
        public static readonly AccountVersion Version1 = new AccountVersion(1, 0);
        public static readonly AccountVersion Version2 = new AccountVersion(2, 0);
        public static readonly AccountVersion Version2Iteration1 = new AccountVersion(2, 1);
        public static readonly AccountVersion Version2Iteration5 = new AccountVersion(2, 5);
        public static readonly AccountVersion Version2Iteration7 = new AccountVersion(2, 7);
        public static readonly AccountVersion Version2Iteration8 = new AccountVersion(2, 8);
        public static readonly AccountVersion Version2Iteration12 = new AccountVersion(2, 12);
        public static readonly AccountVersion Version2Iteration13 = new AccountVersion(2, 13);
        public static readonly AccountVersion Version2Iteration14 = new AccountVersion(2, 14);
        public static readonly AccountVersion Version2Iteration15 = new AccountVersion(2, 15);
        public static readonly AccountVersion Version3Iteration1 = new AccountVersion(3, 1);
        public static readonly AccountVersion Version3Iteration2 = new AccountVersion(3, 2);
        public static readonly AccountVersion Version4 = new AccountVersion(4, 0);
        public static readonly AccountVersion Version4Iteration3 = new AccountVersion(4, 3);
        public static readonly AccountVersion Version4Iteration4 = new AccountVersion(4, 4);
        public static readonly AccountVersion Version4Iteration5 = new AccountVersion(4, 5);
        public static readonly AccountVersion Version4Iteration6 = new AccountVersion(4, 6);
        public static readonly AccountVersion Version4Iteration7 = new AccountVersion(4, 7);

        public AccountVersion(int major, int iteration)
            : this(new Version(major, iteration))
        {
        }

        public AccountVersion(Version versionNumber)
        {
            VersionNumber = versionNumber ?? throw new ArgumentNullException(nameof(versionNumber));
        }

        public Version VersionNumber { get; }

        public int Major => VersionNumber.Major;

        /// <summary>
        /// The iteration: 13 for Version2Iteration13.
        /// </summary>
        public int Minor => VersionNumber.Minor;

        public int CompareTo(AccountVersion other) => other is null ? 1 : VersionNumber.CompareTo(other.VersionNumber);

        public bool Equals(AccountVersion other) => !(other is null) && VersionNumber.Equals(other.VersionNumber);

        public override bool Equals(object obj) => Equals(obj as AccountVersion);

        public override int GetHashCode() => VersionNumber.GetHashCode();

        public override string ToString() => VersionNumber.ToString();
    }
}
