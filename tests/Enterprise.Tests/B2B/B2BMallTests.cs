using System;
using System.Collections.Generic;
using Ufida.T.B2BMall.B2BDTO;
using Ufida.T.B2BMall.Interface;
using Xunit;

namespace Enterprise.Tests.B2B
{
    public class B2BMallTests
    {
        [Fact]
        public void BusinessTypeEnumParsesTheExactBusinessTypeAndRefusesOtherSpellings()
        {
            var message = new B2BBusinessMessageDTO<object> { businesstype = "RETURNORDERSUBMIT" };
            Assert.Equal(TplusMessageTypeEnum.RETURNORDERSUBMIT, message.BusinessTypeEnum);

            message.businesstype = "returnordersubmit";
            Assert.Throws<ArgumentException>(() => message.BusinessTypeEnum);
        }

        [Fact]
        public void StockSyncConfigTextListsTheWarehousesAndLeavesAnEmptyListBlank()
        {
            var config = new B2BStockSyncConfigDTO { IsStarted = true, WarehouseIds = new List<int> { 3, 5 }, SyncType = B2BStockSyncTypeEnum.IntervalDay, SyncInterval = "2" };
            Assert.Equal("启用同步库存:True;\r\n同步无仓库的库存:False;\r\n可同步库存的仓库Id集合:3,5;\r\n同步类型:IntervalDay;\r\n时间间隔:2", config.ToString());

            config.WarehouseIds = new List<int>();
            Assert.Contains("可同步库存的仓库Id集合:;", config.ToString());
        }
    }
}
