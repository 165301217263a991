/*
 * Checks two value types: AccountVersion ordering by major and then iteration through three
 * comparison methods, and StandardType.YesType compared against text.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Xunit;

namespace Domain.Tests
{
    public class DomainTests
    {
        [Theory]
        [InlineData(2, 5, 2, 7, true)]
        [InlineData(4, 7, 4, 6, false)]
        public void AccountVersionsOrderByMajorAndIteration(int major, int iteration, int otherMajor, int otherIteration, bool isLess)
        {
            var version = new AccountVersion(major, iteration);
            var other = new AccountVersion(otherMajor, otherIteration);

            Assert.Equal(isLess, version.IsLessThan(other));
            Assert.Equal(!isLess, version.IsGreaterThanOrEqualTo(other));
            Assert.Equal(isLess, version.CompareTo(other) < 0);
        }

        [Theory]
        [InlineData("ST_YES", true)]
        [InlineData("", false)]
        public void StandardTypeEqualsText(string text, bool isEqual)
        {
            // YesType matches the text "ST_YES" but not an empty string.
            Assert.Equal(isEqual, StandardType.YesType.Equals(text));
        }
    }
}
