using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;
using Lanmeria.T.TXH.Base.DTO;
using Lanmeria.T.TXH.Base.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.VoucherSetting.DTO;
using Xunit;

namespace Enterprise.Tests.TXH
{
    /// <summary>
    /// The voucher type service of the tests' registry. Its interface is far larger than the
    /// tests need, so the class is made as a proxy that answers FindByCode from Names, the lookups
    /// by voucher name (GetVoucherTypeByVoucherName, FindFirst) from Names and Workflow, FindByCode
    /// and FindByVoucherName of a type in Custom with it, and every other call as the service
    /// stand-in does.
    /// </summary>
    [VoucherTypeAnswers]
    public class VoucherTypes : ContextBoundObject
    {
        public static readonly Dictionary<string, string> Names = new Dictionary<string, string>
        {
            { "SA01", "销售订单" }, { "SA04", "销货单" }, { "AR01", "收款单" }
        };

        /// <summary>
        /// The types whose vouchers go through a workflow.
        /// </summary>
        public static readonly HashSet<string> Workflow = new HashSet<string> { "SA01" };

        /// <summary>
        /// Custom voucher types (IsDevVch) a test adds and removes.
        /// </summary>
        public static readonly List<VoucherTypeDTO> Custom = new List<VoucherTypeDTO>();
    }

    public class VoucherTypeAnswersAttribute : ProxyAttribute
    {
        public override MarshalByRefObject CreateInstance(Type serverType)
        {
            return (MarshalByRefObject)new Answers(serverType).GetTransparentProxy();
        }

        private class Answers : RealProxy, System.Runtime.Remoting.IRemotingTypeInfo
        {
            public Answers(Type type) : base(type)
            {
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type type, object o)
            {
                return true;
            }

            public override IMessage Invoke(IMessage message)
            {
                if (message is IConstructionCallMessage)
                {
                    return EnterpriseServicesHelper.CreateConstructionReturnMessage((IConstructionCallMessage)message, (MarshalByRefObject)GetTransparentProxy());
                }
                IMethodCallMessage call = (IMethodCallMessage)message;
                object result = call.MethodName == "FindByCode" && VoucherTypes.Names.ContainsKey((string)call.Args[0])
                    ? new VoucherTypeDTO { Code = (string)call.Args[0], Name = VoucherTypes.Names[(string)call.Args[0]] }
                    : ServiceStandIn.UnimplementedService.Answer((MethodInfo)call.MethodBase, call.Args);
                if (call.MethodName == "GetVoucherTypeByVoucherName" || call.MethodName == "FindFirst")
                {
                    // By name: the name itself, or the one of the condition " VoucherName='…'".
                    string name = call.Args.OfType<string>().Select(a => a.Split('\'')).Select(a => a.Length > 1 ? a[1] : a[0]).First();
                    string code = VoucherTypes.Names.FirstOrDefault(n => n.Value == name).Key;
                    result = call.MethodName == "GetVoucherTypeByVoucherName" ? (object)code
                        : code == null ? null : new VoucherTypeDTO { Code = code, VoucherName = name, IsNeedWorkFlow = VoucherTypes.Workflow.Contains(code) };
                }
                VoucherTypeDTO custom = VoucherTypes.Custom.FirstOrDefault(t => call.MethodName == "FindByCode" && t.Code == (string)call.Args[0]
                    || call.MethodName == "FindByVoucherName" && t.VoucherName == (string)call.Args[0]);
                result = custom ?? result;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }

    /// <summary>
    /// The links between vouchers, as the relation providers that SCM_TraceGraphicalConfig names
    /// find them: (source, target) pairs.
    /// </summary>
    public class SaleRelations : IDirectUpRelation, IDirectDownRelation
    {
        public static readonly List<Tuple<NodeInfo, NodeInfo>> Links = new List<Tuple<NodeInfo, NodeInfo>>();

        public IList<NodeInfo> GetDirectUpRelation(string voucherTypeCode, string voucherCode, string idbusinessType)
        {
            return Links.Where(l => l.Item2.VoucherCode == voucherCode).Select(l => l.Item1).ToList();
        }

        public IList<NodeInfo> GetDirectDownRelation(string voucherTypeCode, string voucherCode, string idbusinessType)
        {
            return Links.Where(l => l.Item1.VoucherCode == voucherCode).Select(l => l.Item2).ToList();
        }
    }

    public class TraceGraphicalTests
    {
        private const string Relations = "Enterprise.Tests.TXH.SaleRelations, Enterprise.Tests";

        private static readonly NodeInfo Order = Node("SA01", "SO-1", true);
        private static readonly NodeInfo Delivery = Node("SA04", "SD-1", true);
        private static readonly NodeInfo Receipt1 = Node("AR01", "AR-1", false);
        private static readonly NodeInfo Receipt2 = Node("AR01", "AR-2", false);

        private static NodeInfo Node(string type, string code, bool sameModel)
        {
            return new NodeInfo { VoucherType = new VoucherTypeDTO { Code = type, Name = VoucherTypes.Names[type] }, VoucherCode = code, VoucherID = "id-" + code, IsSameModel = sameModel };
        }

        /// <summary>
        /// SO-1 → SD-1, AR-1, AR-2; SD-1 → AR-1. The config names the providers of SA01 and (in
        /// lower case) SA04, and only an icon for AR01; SA04's upstream provider does not exist.
        /// </summary>
        public TraceGraphicalTests()
        {
            SaleRelations.Links.Clear();
            SaleRelations.Links.Add(Tuple.Create(Order, Delivery));
            SaleRelations.Links.Add(Tuple.Create(Order, Receipt1));
            SaleRelations.Links.Add(Tuple.Create(Order, Receipt2));
            SaleRelations.Links.Add(Tuple.Create(Delivery, Receipt1));
            Databases.Account("insert into SCM_TraceGraphicalConfig (id, voucherTypeCode, voucherTypeImagePath, upAssemblyPath, downAssemblyPath) values (1, 'SA01', 'sa01.png', '" + Relations + "', '" + Relations + "')",
                "insert into SCM_TraceGraphicalConfig (id, voucherTypeCode, voucherTypeImagePath, upAssemblyPath, downAssemblyPath) values (2, 'sa04', 'sa04.png', 'No.Such.Relation, Nowhere', '" + Relations + "')",
                "insert into SCM_TraceGraphicalConfig (id, voucherTypeCode, voucherTypeImagePath) values (3, 'AR01', 'ar01.png')");
        }

        private static UserSession.Registration SignedIn()
        {
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(global::Ufida.T.EAP.Aop.Spec.ISessionConsts.SESSION_USER, new UserInfo { UserID = "u1", DataSource = "UFTData_test", IsLogin = true });
            return session.Register();
        }

        [Fact]
        public void FlowChartAndTreeOfTheVouchersLinkedToAnOrder()
        {
            using (SignedIn())
            {
                TraceResultData result = ServiceFactory.getService<ITraceGraphical>().GetTraceResultData(
                    new TraceInfoParam { NodeType = "0", VoucherTypeCode = "SA01", VoucherCode = "SO-1", VoucherID = "id-SO-1" });

                TraceGraphicalData root = Assert.Single(result.GraphicalData);
                Assert.Equal(new object[] { "SO-1", "id-SO-1", "sa01.png", true }, new object[] { root.VoucherCode, root.VoucherID, root.Image, root.IsSameModel });
                // The delivery of the same module is traced on downstream; the receipts of another
                // module stand as one node of their type.
                Assert.Equal(2, root.Items.Count);
                TraceGraphicalData delivery = root.Items[0];
                Assert.Equal(new object[] { "SD-1", "2", "sa04.png", "销货单" }, new object[] { delivery.VoucherCode, delivery.NodeType, delivery.Image, delivery.ShowVoucherTypeName });
                Assert.Equal(new[] { "AR-1" }, Assert.Single(delivery.Items).AllLinkVoucherCodes);
                TraceGraphicalData receipts = root.Items[1];
                Assert.Equal(new object[] { "", "2", "ar01.png" }, new object[] { receipts.VoucherCode, receipts.NodeType, receipts.Image });
                Assert.Equal(new[] { "AR-1", "AR-2" }, receipts.AllLinkVoucherCodes);
                Assert.Equal(new[] { "id-AR-1", "id-AR-2" }, receipts.AllLinkVoucherIds);

                // One tree node a voucher type; AR-1, reached twice, counts once.
                Assert.Equal(new[] { "销售订单(1)", "销货单(1)", "收款单(2)" }, result.TreeData.Select(t => t.ShowTitle));
                Assert.Equal(new[] { "AR-1", "AR-2" }, result.TreeData[2].Childs.Select(c => c.VoucherCode));
            }
        }

        [Fact]
        public void UpstreamNodeFollowsOnlyItsSourcesAndAnUnknownProviderFindsNone()
        {
            using (SignedIn())
            {
                ITraceGraphical service = ServiceFactory.getService<ITraceGraphical>();
                TraceGraphicalData fromDelivery = Assert.Single(service.GetTraceInfo(new TraceInfoParam { NodeType = "1", VoucherTypeCode = "SA04", VoucherCode = "SD-1", IsSameModel = true }));
                Assert.Empty(fromDelivery.Items);

                // SO-1's source is traced on upstream; the vouchers downstream of SO-1 are not.
                SaleRelations.Links.Add(Tuple.Create(Node("SA01", "SO-0", true), Order));
                TraceGraphicalData fromOrder = Assert.Single(service.GetTraceInfo(new TraceInfoParam { NodeType = "1", VoucherTypeCode = "SA01", VoucherCode = "SO-1", IsSameModel = true }));
                TraceGraphicalData source = Assert.Single(fromOrder.Items);
                Assert.Equal(new object[] { "SO-0", "1" }, new object[] { source.VoucherCode, source.NodeType });
                Assert.Empty(source.Items);
            }
        }

        [Fact]
        public void RelationSqlRowsBecomeNodes()
        {
            using (SignedIn())
            {
                ITraceGraphical service = ServiceFactory.getService<ITraceGraphical>();
                NodeInfo node = Assert.Single(service.ConvertRelationSqlToNodeList(
                    "select 'SD-9' as Code, 'id-9' as VoucherID, 3 as busiTypeID, '03' as busiTypeCode, '退货' as busiTypeName, 'SA04' as voucherTypeCode, '1' as isUp, '0' as isSameModel"));

                Assert.Equal(new object[] { "SD-9", "id-9", "销货单", "退货", true, false },
                    new object[] { node.VoucherCode, node.VoucherID, node.VoucherType.Name, node.BusiTypeDto.Name, node.IsUp, node.IsSameModel });
                Assert.Empty(service.ConvertRelationSqlToNodeList(""));
            }
        }
    }
}
