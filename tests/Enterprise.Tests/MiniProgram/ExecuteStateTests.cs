using System;
using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model.Response.ExecuteState;
using Xunit;

namespace Enterprise.Tests.MiniProgram
{
    /// <summary>
    /// The execute-state sections fill themselves from the key/value map of a voucher's
    /// execution query (ConvertByDic).
    /// </summary>
    public class ExecuteStateTests
    {
        [Fact]
        public void ArrivalFormatsQuantitiesAndAmountAndRebuildsItsLists()
        {
            var info = new ArrivalInfo();
            var values = new Dictionary<string, object>
            {
                { "PurchaseArrivalState", "部分到货" },
                { "totalQuantityForPurchaseReceive", 12.5000m },
                { "totalPurchaseArrivalQuantity", DBNull.Value },
                { "sumNoPurchaseArrivalOrigAmount", 3.4560m },
            };
            info.ConvertByDic(values);
            Assert.Equal("部分到货", info.ConvertByDic(values));

            Assert.Equal("部分到货", Assert.Single(info.ArrivalHeaderInfos).ArrivalStatus);
            ArrivalDetailInfo detail = Assert.Single(info.ArrivalDetailInfos);
            Assert.Equal("12.5", detail.AllQuantity);
            Assert.Equal("0", detail.ArrivalQuantity);
            Assert.Null(detail.NoArrivalQuantity);
            Assert.Equal("3.46", detail.SumNoArrivalOrigAmount);
        }

        [Fact]
        public void ReceiveReadsItsQuantities()
        {
            var info = new ReceiveInfo();
            string state = info.ConvertByDic(new Dictionary<string, object>
            {
                { "ReceiveState", "全部入库" },
                { "totalQuantityForPurchaseReceive", 10m },
                { "totalReceiveInQuantity", 4.125m },
                { "totalNoReceiveInQuantity", 5.875m },
            });

            Assert.Equal("全部入库", state);
            ReceiveDetailInfo detail = Assert.Single(info.ReceiveDetailInfos);
            Assert.Equal("10", detail.AllQuantity);
            Assert.Equal("4.13", detail.ReceiveQuantity);
            Assert.Equal("5.88", detail.NoReceiveQuantity);
        }

        [Fact]
        public void QualityArrivalReadsQuantitiesAndAmount()
        {
            var info = new QualityArrivalInfo();
            string state = info.ConvertByDic(new Dictionary<string, object>
            {
                { "QualityArrivalState", "部分到货" },
                { "totalQualityArrivalQuantity", 2m },
                { "sumNoQualityArrivalOrigAmount", 80.0000m },
            });

            Assert.Equal("部分到货", state);
            QualityArrivalDetailInfo detail = Assert.Single(info.QualityArrivalDetailInfos);
            Assert.Null(detail.AllQuantity);
            Assert.Equal("2", detail.QualityArrivalQuantity);
            Assert.Equal("80.00", detail.SumNoQualityArrivalOrigAmount);
        }

        [Fact]
        public void DeliveryWithoutStateStillAddsOneHeader()
        {
            var info = new DeliveryInfo();
            string state = info.ConvertByDic(new Dictionary<string, object>
            {
                { "totalQuantityForSaleDelivery", "7.50" },
                { "totalNoSaleDeliveryQuantity", 7.5m },
            });

            Assert.Equal("", state);
            Assert.Null(Assert.Single(info.DeliveryHeaderInfos).DeliveryStatus);
            DeliveryDetailInfo detail = Assert.Single(info.DeliveryDetailInfos);
            Assert.Equal("7.5", detail.AllQuantity);
            Assert.Null(detail.DeliveryQuantity);
            Assert.Equal("7.5", detail.NoDeliveryQuantity);
        }

        [Fact]
        public void DispatchReadsSaleOutQuantities()
        {
            var info = new DispatchInfo();
            info.ConvertByDic(new Dictionary<string, object>
            {
                { "DispatchState", "部分出库" },
                { "totalQuantityForSaleDispatch", 9m },
                { "totalSaleOutQuantity", 3m },
                { "totalNoSaleOutQuantity", 6m },
            });

            Assert.Equal("部分出库", Assert.Single(info.DispatchHeaderInfos).DispatchStatus);
            DispatchDetailInfo detail = Assert.Single(info.DispatchDetailInfos);
            Assert.Equal(new[] { "9", "3", "6" }, new[] { detail.AllQuantity, detail.DispatchQuantity, detail.NoDispatchQuantity });
        }

        [Fact]
        public void SettleFormatsAmounts()
        {
            var info = new SettleInfo();
            info.ConvertByDic(new Dictionary<string, object>
            {
                { "SettleState", "部分结算" },
                { "sumOrigTaxAmountForSettleInfo", 100.5000m },
                { "sumOrigSettleAmountForSettleInfo", 40.004m },
                { "sumNoOrigSettleAmountForSettleInfo", 60.4960m },
            });

            SettleDetailInfo detail = Assert.Single(info.SettleDetailInfos);
            Assert.Equal(new[] { "100.50", "40.00", "60.50" }, new[] { detail.AllOrigAmount, detail.SettleOrigAmount, detail.NoSettleOrigAmount });
        }

        [Fact]
        public void SubScriptReadsTheLowercaseStateKey()
        {
            var info = new SubScriptInfo();
            string state = info.ConvertByDic(new Dictionary<string, object>
            {
                { "saleOrderSubScriptState", "已收订金" },
                { "totalOrigEarnestMoneyForSaleOrder", 20.0000m },
            });

            Assert.Equal("已收订金", Assert.Single(info.SubScriptHeaderInfos).SubScriptStatus);
            Assert.Equal("已收订金", state);
            SubScriptDetailInfo detail = Assert.Single(info.SubScriptDetailInfos);
            Assert.Null(detail.AllOrigAmount);
            Assert.Equal("20.00", detail.OrigEarnestMoney);
        }

        [Fact]
        public void MPKeepsOnlyRecordsWithNameAndCode()
        {
            var info = new MPInfo();
            string state = info.ConvertByDic(new Dictionary<string, object>
            {
                { "MPState", "部分执行" },
                { "MPVoucherInfo", "生产订单,,PO1;;;;工时卡;;生产加工单,,WC2,,x" },
            });

            Assert.Equal("部分执行", state);
            Assert.Equal(new[] { "生产订单:PO1", "生产加工单:WC2" },
                info.MPDetailInfos.ConvertAll(d => d.RelateVoucherName + ":" + d.RelateVoucherCode));
        }

        [Fact]
        public void PUKeepsOnlyRecordsWithNameAndCode()
        {
            var info = new PUInfo();
            info.ConvertByDic(new Dictionary<string, object> { { "PUVoucherInfo", "采购订单,,PU1;;请购单" } });

            Assert.Null(Assert.Single(info.PUHeaderInfos).PUStatus);
            PUDetailInfo detail = Assert.Single(info.PUDetailInfos);
            Assert.Equal("采购订单", detail.RelateVoucherName);
            Assert.Equal("PU1", detail.RelateVoucherCode);
        }

        [Fact]
        public void SaleInvoiceSplitsVoucherCodeAndInvoiceCode()
        {
            var info = new SaleInvoiceInfo();
            string state = info.ConvertByDic(new Dictionary<string, object>
            {
                { "SaleInvoiceState", "已开票" },
                { "invoiceCodeAndNo", "SI1,,No1;;;;SI2" },
            });

            Assert.Equal("已开票", state);
            SaleInvoiceDetailInfo detail = Assert.Single(info.SaleInvoiceDetailInfos);
            Assert.Equal("SI1", detail.SaleInvoiceVoucherCode);
            Assert.Equal("No1", detail.SaleInvoiceCode);
        }
    }
}
