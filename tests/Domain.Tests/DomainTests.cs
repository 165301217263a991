using System;
using System.IO;
using System.Xml.Serialization;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Xunit;

namespace Domain.Tests
{
    public class DomainTests
    {
        public class YesNoElement
        {
            public StandardType Bypassable { get; set; }

            public OnOffType StandByState { get; set; }
        }

        [Fact]
        public void SchemaFlagsReadAndWriteAsElementText()
        {
            const string xml = "<YesNoElement><Bypassable>ST_YES</Bypassable><StandByState>OOT_OFF</StandByState></YesNoElement>";
            var serializer = new XmlSerializer(typeof(YesNoElement));

            var read = (YesNoElement)serializer.Deserialize(new StringReader(xml));
            Assert.Equal(StandardType.YesType, read.Bypassable);
            Assert.Equal((OnOffType)OnOffType.Off, read.StandByState);

            var writer = new StringWriter();
            serializer.Serialize(writer, read);
            Assert.Contains("<Bypassable>ST_YES</Bypassable>", writer.ToString());
            Assert.Contains("<StandByState>OOT_OFF</StandByState>", writer.ToString());
        }

        [Theory]
        [InlineData(2, 5, 2, 7, true)]
        [InlineData(2, 14, 3, 1, true)]
        [InlineData(4, 7, 4, 6, false)]
        [InlineData(4, 0, 4, 0, false)]
        public void AccountVersionsOrderByMajorAndIteration(int major, int iteration, int otherMajor, int otherIteration, bool isLess)
        {
            var version = new AccountVersion(major, iteration);
            var other = new AccountVersion(otherMajor, otherIteration);

            Assert.Equal(isLess, version.IsLessThan(other));
            Assert.Equal(!isLess, version.IsGreaterThanOrEqualTo(other));
            Assert.Equal(isLess, version.CompareTo(other) < 0);
        }

        [Fact]
        public void TrafoVersionRebasedToTwoPartsMatchesAccountVersion()
        {
            var trafoVersion = new Version(2, 15, 3, 1);

            Assert.True(trafoVersion.Rebase(2).IsEqualTo(AccountVersion.Version2Iteration15.VersionNumber));
            Assert.True(AccountVersion.Version4Iteration3.IsGreaterThanOrEqualTo(new Version(4, 3, 0)));
            Assert.False(trafoVersion.Rebase(2).IsEqualTo(AccountVersion.Version2Iteration14.VersionNumber));
        }
    }
}
