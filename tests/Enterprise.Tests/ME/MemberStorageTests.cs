using System;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DTO;
using Ufida.T.ME.DTO;
using Xunit;

namespace Enterprise.Tests.ME
{
    public class MemberStorageTests
    {
        [Fact]
        public void PrintSettleStyleListsEachSettleStyleWithItsAmount()
        {
            var storage = new MemberStorageDTO();
            storage.StorageMutiSettleDetails.Add(new MemberStorageMutiSettleDetailDTO { SettleStyle = new SettleStyleDTO { Name = "现金" }, StorageAmount = 100m });
            storage.StorageMutiSettleDetails.Add(new MemberStorageMutiSettleDetailDTO { StorageAmount = 7m });
            storage.StorageMutiSettleDetails.Add(new MemberStorageMutiSettleDetailDTO { SettleStyle = new SettleStyleDTO { Name = "微信" } });
            Assert.Equal("现金：100.00" + Environment.NewLine + "微信：0.00" + Environment.NewLine, storage.PrintSettleStyle);
            Assert.DoesNotContain("printSettleStyle", storage.ChangedProperty.ToArray());

            var voucher = new ProjectStorageVoucherDTO();
            voucher.StorageMutiSettleDetails.Add(new ProjectStorageVoucherMutiSettleDetailDTO { SettleStyle = new SettleStyleDTO { Name = "储值" }, StorageAmount = 12.345m });
            Assert.Equal("储值：12.35" + Environment.NewLine, voucher.PrintSettleStyle);
        }

        [Fact]
        public void SettersRecordEachChangedPropertyOnceAndDropNullsUnlessAsked()
        {
            var storage = new MemberStorageDTO();
            storage.CardCode = "C001";
            storage.CardCode = "C002";
            storage.Memo = null;
            storage.StorageDetails = null;
            storage.AccountingYear = 0;
            storage.StorageAmount = 50m;
            Assert.Equal(new object[] { "cardCode", "storageAmount" }, storage.ChangedProperty.ToArray());
            Assert.NotNull(storage.StorageDetails);

            storage.RecordChange = false;
            storage.Memo = "off";
            Assert.Equal(2, storage.ChangedProperty.Count);

            var line = new ProjectStorageVoucherProjectDetailDTO { Memo = "x" };
            line.Memo = null;
            Assert.Equal(new object[] { "memo" }, line.ChangedProperty.ToArray());
            Assert.Null(line.Memo);
        }

        [Fact]
        public void CloneCopiesRelatedDtosAndCarriesThePendingChanges()
        {
            var storage = new MemberStorageDTO { ID = 7, Ts = "AAAB", CardCode = "C001", Member = new MemberDTO { Name = "张三" }, Agency = "总店" };
            storage.StorageDetails.Add(new MemberStorageDetailDTO { ThisStorageAmount = 100m });
            storage.DynamicPropertyKeys.Add("note");
            storage.DynamicPropertyValues.Add(new System.Collections.ArrayList { "a" });

            var copy = (MemberStorageDTO)storage.Clone();
            Assert.Equal(7, copy.ID);
            Assert.Equal("AAAB", copy.Ts);
            Assert.Equal("C001", copy.CardCode);
            Assert.Equal("总店", copy.Agency);
            Assert.NotSame(storage.Member, copy.Member);
            Assert.Equal("张三", copy.Member.Name);
            Assert.NotSame(storage.StorageDetails[0], copy.StorageDetails[0]);
            Assert.Equal(100m, copy.StorageDetails[0].ThisStorageAmount);
            Assert.Equal(storage.ChangedProperty.ToArray(), copy.ChangedProperty.ToArray());
            Assert.NotSame(storage.DynamicPropertyValues[0], copy.DynamicPropertyValues[0]);
            Assert.True(copy.RecordChange);
        }

        [Fact]
        public void ProjectStorageVoucherFillsNamesFromItsLinkedArchives()
        {
            var voucher = new ProjectStorageVoucherDTO
            {
                Store = new StoreDTO { Name = "一号店" },
                Member = new MemberDTO { Name = "李四", MemberType = new MemberTypeDTO { ID = 3 } },
                ServiceClass = new ServiceProjectPackageDTO { Name = "护理套餐" },
                MemberName = "原名"
            };
            voucher.Details.Add(new ProjectStorageVoucherProjectDetailDTO());
            voucher.Details.Add(new ProjectStorageVoucherProjectDetailDTO { Person = new PersonDTO { Name = "王五" } });
            Assert.Equal("一号店", voucher.StoreName);
            Assert.Equal("原名", voucher.MemberName);
            Assert.Equal("护理套餐", voucher.ServiceClassName);
            Assert.Equal(3, voucher.IdMemberType);
            Assert.Equal("王五", voucher.PersonName);

            voucher.Store = new StoreDTO { Name = "二号店" };
            Assert.Equal("一号店", voucher.StoreName);
        }

        [Fact]
        public void ServicePackageExpiresItsValidPeriodAfterToday()
        {
            var package = new MemberMBDTO.ServiceProjectPackage { ValidPeriod = 6 };
            Assert.Equal(DateTime.Now.Date, package.EffectiveDate.Value.Date);
            Assert.Equal(DateTime.Now.AddMonths(6).Date, package.ExpirationDate.Value.Date);
            Assert.Null(new MemberMBDTO.ServiceProject().ExpirationDate);
        }
    }
}
