using Ufida.T.AA.DR.DTO;
using Ufida.T.ME.DTO;
using Xunit;

namespace Enterprise.Tests.ME
{
    public class IntegralTests
    {
        [Fact]
        public void IntegralClearAndStorageClonesKeepTheFiguresAndCopyTheirLines()
        {
            var clear = new IntegralClearDTO { ClearIntegral = 30m, Member = new MemberDTO { Name = "张三" } };
            var clearCopy = (IntegralClearDTO)clear.Clone();
            Assert.Equal(30m, clearCopy.ClearIntegral);
            Assert.Null(clearCopy.UseIntegralCurDate);
            Assert.NotSame(clear.Member, clearCopy.Member);
            Assert.Equal(new object[] { "clearIntegral", "member" }, clearCopy.ChangedProperty.ToArray());

            var storage = new IntegralForStorageDTO();
            storage.ForStorageDetails.Add(new IntegralForStorageDetailDTO { ForStorageIntegral = 200m, ForStorageAmount = 2m });
            var storageCopy = (IntegralForStorageDTO)storage.Clone();
            Assert.NotSame(storage.ForStorageDetails[0], storageCopy.ForStorageDetails[0]);
            Assert.Equal(200m, storageCopy.ForStorageDetails[0].ForStorageIntegral);
            Assert.Equal(2m, storageCopy.ForStorageDetails[0].ForStorageAmount);
        }
    }
}
