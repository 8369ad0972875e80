using Ufida.T.SM.Interface;
using Xunit;

namespace Enterprise.Tests.SM
{
    public class StatisticTests
    {
        [Fact]
        public void NewRecordCountsOneOccurrenceOfTheFirstKindWithEmptyStrings()
        {
            var info = new StatisticInfo();

            Assert.Equal(1, info.Increment);
            Assert.Equal(StatisticDataType.DataType1, info.DataType);
            Assert.Equal("", info.DevCode + info.LCID + info.ActionID);
            Assert.Null(info.Value);
            Assert.Equal(1, (int)StatisticDataType.DataType1);
            Assert.Equal(9, (int)StatisticDataType.DataType9);
        }

        [Fact]
        public void ClientTypesKeepTheirStoredNumbersByDeviceRange()
        {
            Assert.Equal(new[] { 1, 2 }, new[] { (int)ClientType.windowspc, (int)ClientType.webpc });
            Assert.Equal(new[] { 21, 22, 23, 24 }, new[] { (int)ClientType.android, (int)ClientType.iphone, (int)ClientType.winphone, (int)ClientType.wap });
            Assert.Equal(new[] { 31, 32, 33 }, new[] { (int)ClientType.adndroidpad, (int)ClientType.ipad, (int)ClientType.winpad });
        }
    }
}
