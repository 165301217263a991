/*
 * Compares an account version by its VersionNumber, against another account version or a plain
 * Version, through VersionExtension, so missing version parts count as 0. Each method forwards
 * straight to the matching Version comparison. A null source throws NullReferenceException.
 */
using System;
using Ixdalin.BT.RPS.Domain.Data;

namespace Ixdalin.BT.RPS.Domain.Extension
{
    /// <summary>
    /// Comparisons of an account version with another account version or with a version number.
    /// </summary>
    public static class AccountVersionExtension
    {
        /// <summary>
        /// A null other account version throws NullReferenceException here and in every
        /// AccountVersion overload except IsEqualTo, since other.VersionNumber is read unguarded.
        /// </summary>
        public static bool IsLessThan(this AccountVersion source, AccountVersion other) => source.VersionNumber.IsLessThan(other.VersionNumber);

        public static bool IsLessThan(this AccountVersion source, Version other) => source.VersionNumber.IsLessThan(other);

        public static bool IsLessThanOrEqualTo(this AccountVersion source, AccountVersion other) => source.VersionNumber.IsLessThanOrEqualTo(other.VersionNumber);

        public static bool IsLessThanOrEqualTo(this AccountVersion source, Version other) => source.VersionNumber.IsLessThanOrEqualTo(other);

        public static bool IsGreaterThan(this AccountVersion source, AccountVersion other) => source.VersionNumber.IsGreaterThan(other.VersionNumber);

        public static bool IsGreaterThan(this AccountVersion source, Version other) => source.VersionNumber.IsGreaterThan(other);

        public static bool IsGreaterThanOrEqualTo(this AccountVersion source, AccountVersion other) => source.VersionNumber.IsGreaterThanOrEqualTo(other.VersionNumber);

        public static bool IsGreaterThanOrEqualTo(this AccountVersion source, Version other) => source.VersionNumber.IsGreaterThanOrEqualTo(other);

        /// <summary>
        /// The only null guard: a null other yields false instead of throwing, so a missing account
        /// version never equals one that is set.
        /// </summary>
        public static bool IsEqualTo(this AccountVersion source, AccountVersion other) => other != null && source.VersionNumber.IsEqualTo(other.VersionNumber);

        public static bool IsEqualTo(this AccountVersion source, Version other) => source.VersionNumber.IsEqualTo(other);
    }
}
