using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Enterprise.Tests.TXH;
using Lanmeria.TP.EAP.Translate.DTO;
using Lanmeria.TP.EAP.Translate.Interface;
using Lanmeria.TP.EAP.Translate.Service;
using Lanmeria.TP.EAP.Translate.Service.Entitys;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.SystemObject;
using Ufida.T.SM.VoucherSetting.DTO;
using Xunit;

namespace Enterprise.Tests.Translate
{
    public class SrcOrder : DTO
    {
        public decimal Amount { get; set; }
        public List<SrcLine> Lines { get; set; } = new List<SrcLine>();
    }

    public class SrcLine : DTO
    {
        public decimal Qty { get; set; }
        public decimal Price { get; set; }
        public bool Closed { get; set; }
    }

    public class TarDoc : DTO
    {
        public string Memo { get; set; }
        public decimal Total { get; set; }
        public List<TarLine> Details { get; set; } = new List<TarLine>();
    }

    public class TarLine : DTO
    {
        public decimal Quantity { get; set; }
        public decimal LineAmount { get; set; }
    }

    /// <summary>
    /// The voucher templates of the tests' registry: the source order (head Code, Amount; lines
    /// Qty, Price, Closed) and the target document (head Memo, Total, a hidden Note, Code; details
    /// Quantity, LineAmount); other calls of the service are answered as the stand-in does.
    /// </summary>
    public class TranslateVouchers : ServiceAnswers
    {
        // The voucher tree the card designer's voucher list (057) reads.
        public static IList<VoucherInfo> VoucherTree;

        public static IList<VoucherInfo> getAllFromVoucherTree(string fieldName, int level)
        {
            return VoucherTree;
        }

        // The template the custom voucher designer (019) edits, and the templates it checks titles against.
        public static VoucherInfo Designed;
        public static IList<VoucherInfo> AllVouchers;
        public static TableInfo Table;

        public static TableInfo GetTableInfo(string voucherName, string tableName)
        {
            return Table;
        }

        public static IList<VoucherInfo> getAllVoucher(int voucherStyle, string module)
        {
            return AllVouchers;
        }

        public static VoucherInfo getVoucherInfo(string voucherName)
        {
            if (Designed != null && Designed.Name == voucherName)
            {
                return Designed;
            }
            VoucherInfo info = new VoucherInfo { Name = voucherName, Title = voucherName };
            TableInfo table = new TableInfo { Name = "Lines", Title = "明细", TableType = "Table" };
            if (voucherName == "SrcOrder")
            {
                info.DtoName = "SrcOrder";
                info.LabelControls.Add(Head("Code", "String", false));
                info.LabelControls.Add(Head("Amount", "Decimal", false));
                table.ParentFieldName = "Lines";
                table.DtoName = "SrcLine";
                table.Columns.Add(Column("Qty", "Decimal"));
                table.Columns.Add(Column("Price", "Decimal"));
                table.Columns.Add(Column("Closed", "Bool"));
            }
            else
            {
                info.DtoName = "TarDoc";
                info.LabelControls.Add(Head("Memo", "String", false));
                info.LabelControls.Add(Head("Total", "Decimal", false));
                info.LabelControls.Add(Head("Code", "String", false));
                info.LabelControls.Add(Head("Note", "String", true));
                table.ParentFieldName = "Details";
                table.DtoName = "TarLine";
                table.Columns.Add(Column("Quantity", "Decimal"));
                table.Columns.Add(Column("LineAmount", "Decimal"));
            }
            info.Tables.Add(table);
            return info;
        }

        private static LabelControlInfo Head(string field, string type, bool optional)
        {
            return new LabelControlInfo { Name = field, FieldName = field, Title = field, FieldType = type, ShowSysField = true, AllowNone = optional };
        }

        private static TableColumnInfo Column(string field, string type)
        {
            return new TableColumnInfo { Name = field, FieldName = field, Title = field, FieldType = type, ShowSysField = true, AllowNull = false };
        }
    }

    public class TranslateTests
    {
        /// <summary>
        /// Scheme R1 (SrcOrder to TarDoc): Memo = Code, Total = Amount * 2, one detail a source
        /// line with Quantity = Qty and LineAmount = Qty * Price. Conditions of R1: the head's
        /// Code must be SO-1, lines must not be closed.
        /// </summary>
        public TranslateTests()
        {
            Databases.Account("insert into TOP_TransformWriteBack (Code, SourceField, SourceFieldType, SourcePart, TargetField, WriteBackType) values ('R1', 'Qty', 'Decimal', 1, 'Quantity', 'Subtract')",
                "insert into TOP_ProcessInfo (ID, Code, SourceVoucher, TargetVoucher, ProcessType) values (7, 'R1', 'SrcOrder', 'TarDoc', 1)",
                "insert into TOP_TranslateRule (IdprocessInfo, TranslateRuleType, Source, Target, TargetFieldType) values (7, 1, 'Code', 'Memo', 'String')",
                "insert into TOP_TranslateRule (IdprocessInfo, TranslateRuleType, Target, TargetFieldType, Expression, ExpressionDesc) values (7, 2, 'Total', 'Decimal', 'src.Amount * 2', '金额*2')",
                "insert into TOP_TranslateRule (IdprocessInfo, TranslateRuleType, Source, Target, TargetFieldType) values (7, 1, 'Lines', 'Details', 'DTOCollection')",
                "insert into TOP_TranslateRule (IdprocessInfo, TranslateRuleType, Source, Target, TargetFieldType) values (7, 1, 'Lines.Qty', 'Details.Quantity', 'Decimal')",
                "insert into TOP_TranslateRule (IdprocessInfo, TranslateRuleType, Target, TargetFieldType, Expression, ExpressionDesc) values (7, 2, 'Details.LineAmount', 'Decimal', 'src.Lines.Qty * src.Lines.Price', '数量*单价')",
                "insert into TOP_PolicyCondition (ProcessCode, FieldName, FieldValue, FieldType, FieldSourceType) values ('R1', 'Code', 'SO-1', 'String', 'Head')",
                "insert into TOP_PolicyCondition (ProcessCode, FieldName, FieldValue, FieldType, FieldSourceType) values ('R1', 'Lines.Closed', 'false', 'Bool', 'Detail')");
        }

        private static UserSession.Registration SignedIn()
        {
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(global::Ufida.T.EAP.Aop.Spec.ISessionConsts.SESSION_USER, new UserInfo { UserID = "u1", DataSource = "UFTData_test", IsLogin = true });
            return session.Register();
        }

        private static SrcOrder Order(params bool[] closed)
        {
            SrcOrder order = new SrcOrder { Code = "SO-1", Amount = 12.5m };
            for (int i = 0; i < closed.Length; i++)
            {
                order.Lines.Add(new SrcLine { Qty = i + 2, Price = 3, Closed = closed[i] });
            }
            return order;
        }

        [Fact]
        public void VoucherIsConvertedByTheRulesOfItsScheme()
        {
            using (SignedIn())
            {
                TarDoc target = new TarDoc();
                ServiceFactory.getService<IDataTranslateEngine>().TranslateVoucher("R1", Order(false, false), target);

                Assert.Equal("SO-1", target.Memo);
                Assert.Equal(25m, target.Total);
                Assert.Equal(new[] { 2m, 3m }, target.Details.Select(d => d.Quantity));
                Assert.Equal(new[] { 6m, 9m }, target.Details.Select(d => d.LineAmount));
            }
        }

        [Fact]
        public void ConversionFailsOnAnUnknownSchemeAndReservedNames()
        {
            using (SignedIn())
            {
                IDataTranslateEngine engine = ServiceFactory.getService<IDataTranslateEngine>();
                Exception unknown = Assert.ThrowsAny<Exception>(() => engine.TranslateVoucher("R9", Order(false), new TarDoc()));
                Assert.Equal("单据转换错:指定转换规则编码：“R9”不存在或已经被删除。", unknown.Message);
                Exception reserved = Assert.ThrowsAny<Exception>(() => engine.SetVar("src", 1));
                Assert.Equal("src为预留关键字不能使用", reserved.Message);
            }
        }

        [Fact]
        public void PolicyConditionsDropClosedLinesAndRejectOtherHeads()
        {
            using (SignedIn())
            {
                IDataTranslateService service = ServiceFactory.getService<IDataTranslateService>();
                SrcOrder order = Order(true, false, true);
                service.GetDtoByPolicyCondition(order, "R1");
                Assert.Equal(new[] { 3m }, order.Lines.Select(l => l.Qty));

                Exception allClosed = Assert.ThrowsAny<Exception>(() => service.GetDtoByPolicyCondition(Order(true), "R1"));
                Assert.Equal("当前单据明细数量已全部流转或档案已停用或其它不满足生单条件，不能再生单", allClosed.Message);
                SrcOrder other = Order(false);
                other.Code = "SO-2";
                Exception head = Assert.ThrowsAny<Exception>(() => service.GetDtoByPolicyCondition(other, "R1"));
                Assert.Equal("当前单据档案已停用或其它不满足生单条件，不能再生单", head.Message);
            }
        }

        [Fact]
        public void TargetStructureOffersRequiredFieldsAndSourceLinksOfDetails()
        {
            using (SignedIn())
            {
                EntityStruInfo target = ServiceFactory.getService<IDataTranslateService>().GetTargetVoucherStruInfo("TarDoc", false);

                // Optional head fields and the system's own (Code) are left out.
                Assert.Equal(new[] { "Memo", "Total", "Details" }, target.Properties.Select(p => p.Name));
                EntityStruInfo details = target.Properties[2];
                Assert.Equal(EntityType.DTOCOLLECTION, details.EntityType);
                Assert.Equal(new[] { "Details.Quantity", "Details.LineAmount", "Details.SourceVoucherId", "Details.SourceVoucherDetailId", "Details.SourceVoucherDetailTs", "Details.SourceVoucherTs" },
                    details.Items.Select(i => i.OPath));
                Assert.Equal("明细.Quantity", details.Items[0].OPathDesc);
            }
        }

        [Fact]
        public void WriteBackOffersBoolAndDecimalFieldsAndKeepsTheRulesOfAScheme()
        {
            using (SignedIn())
            {
                IDataTranslateService service = ServiceFactory.getService<IDataTranslateService>();
                EntityStruInfo fields = service.GetAllowWriteBackFields("SrcOrder");
                Assert.Equal(new[] { "Amount", "Lines" }, fields.Properties.Select(p => p.Name));
                Assert.Equal(new[] { "Lines.Qty", "Lines.Price", "Lines.Closed" }, fields.Properties[1].Items.Select(i => i.OPath));

                TransformWriteBackDTO rule = Assert.Single(service.GetWriteBackRules("R1"));
                Assert.Equal(new object[] { "Qty", 1, "Quantity", "Subtract" }, new object[] { rule.SourceField, rule.SourcePart, rule.TargetField, rule.WriteBackType });
                Assert.Empty(service.GetWriteBackRules("R1'"));
            }
        }

        [Fact]
        public void SchemeAndRuleChecks()
        {
            using (SignedIn())
            {
                IDataTranslateService service = ServiceFactory.getService<IDataTranslateService>();
                Assert.Equal("保存的转换规则编码不能为空！", Assert.ThrowsAny<Exception>(() => service.SaveProcessInfo(new ProcessInfo { Code = " " })).Message);
                Assert.Equal("保存的转换规则项不能为空！", Assert.ThrowsAny<Exception>(() => service.SaveProcessInfo(new ProcessInfo { Code = "R2" })).Message);
                TranslateRuleInfo rule = new TranslateRuleInfo { TranslateRuleType = TranslateRuleTypeVal.Expression, TargetField = "Total", TargetFieldTitle = "合计", TargetFieldType = "Decimal", Target = "Total", Expression = "src.Amount" };
                Assert.Equal("表达式描述：ExpressionDesc，不应该为空。", Assert.ThrowsAny<Exception>(() => service.RuleInfoIsValid(rule)).Message);
                Assert.Equal("ＡＢ１　", service.ToFullWidthChar("AB1 "));
            }
        }

        [Fact]
        public void SavedSchemeAndWriteBackRulesKeepEachRule()
        {
            using (SignedIn())
            {
                IDataTranslateService service = ServiceFactory.getService<IDataTranslateService>();
                ProcessInfo scheme = new ProcessInfo { Code = "R2", SourceVoucher = "SrcOrder", TargetVoucher = "TarDoc", ProcessType = 1 };
                scheme.TranslateRuleList.Add(new TranslateRuleInfo { TranslateRuleType = 1, Source = "Code", Target = "Memo", TargetFieldType = "String" });
                scheme.TranslateRuleList.Add(new TranslateRuleInfo { TranslateRuleType = 2, Target = "Total", TargetFieldType = "Decimal", Expression = "src.Amount", ExpressionDesc = "金额" });
                ProcessInfo saved = service.SaveProcessInfo(scheme);
                Assert.Equal(new[] { "Memo", "Total" }, saved.TranslateRuleList.Select(r => r.Target));

                service.SaveWriteBackRules("R1", new List<TransformWriteBackDTO>
                {
                    new TransformWriteBackDTO { SourceField = "Qty", SourcePart = 1, TargetField = "Quantity", WriteBackType = "Subtract" },
                    new TransformWriteBackDTO { SourceField = "Closed", SourcePart = 1, TargetField = "Quantity", WriteBackType = "Close" }
                });
                Assert.Equal(new[] { "Qty", "Closed" }, service.GetWriteBackRules("R1").Select(r => r.SourceField));
            }
        }

        [Fact]
        public void UnAuditIsRefusedWhileTheDefaultRelationTableLinksADownstreamDocument()
        {
            // R1 names no relation table, so its links are in TOP_<source code>To<target code>_Relation.
            Databases.Account("insert into TOP_ProcessInfo (ID, Code, SourceVoucher, TargetVoucher, ProcessType) values (7, 'R1', 'SrcOrder', 'TarDoc', 1)",
                "create table TOP_DV01ToDV02_Relation (IdSrcVoucherType int, SrcVoucherId int)",
                "insert into TOP_DV01ToDV02_Relation values (5, 11)");
            VoucherTypeDTO source = new VoucherTypeDTO { ID = 5, Code = "DV01", VoucherName = "SrcOrder", IsDevVch = true };
            VoucherTypeDTO target = new VoucherTypeDTO { ID = 6, Code = "DV02", VoucherName = "TarDoc", IsDevVch = true };
            VoucherTypes.Custom.AddRange(new[] { source, target });
            try
            {
                using (SignedIn())
                {
                    DefGenerateVchAfterOptService service = new DefGenerateVchAfterOptService();
                    Assert.True(service.DefVchHaveRelationData("DV01", new SrcOrder { ID = 11 }));
                    Assert.False(service.DefVchHaveRelationData("DV01", new SrcOrder { ID = 12 }));
                }
            }
            finally
            {
                VoucherTypes.Custom.Clear();
            }
        }

        [Fact]
        public void IndexPathsResolveThroughTheirVariable()
        {
            RuntimeIndexs indexs = new RuntimeIndexs();
            indexs.SetByPath("src.Lines", "des_Details_index", 0);
            indexs.SetDependency("src.Lines.Serials", "des_Details_index");
            indexs.Set("des_Details_index", 2);
            Assert.Equal(2, indexs.GetByPath("src.Lines.Serials"));
            Assert.Equal("未定义“des.X”所对应的索引值变量。", Assert.Throws<Exception>(() => indexs.GetByPath("des.X")).Message);
        }
    }
}
