using Lanmeria.T.MiniProgram.Model.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.MiniProgram
{
    public class ResultBaseTests
    {
        [Fact]
        public void StartsAsSuccessAndSetCodeTypeReplacesTheMessage()
        {
            var result = new ResultBase();
            JObject json = JObject.FromObject(result);
            Assert.Equal(0, (int)json["Code"]);
            Assert.Equal(0, (int)json["Msg"]["Type"]);
            Assert.Equal("", (string)json["Msg"]["Text"]);

            Meaage first = result.Msg;
            result.SetCodeType(ResultCode.Error, MsgType.Warn, "库存不足");
            json = JObject.FromObject(result);
            Assert.Equal(1, (int)json["Code"]);
            Assert.Equal(2, (int)json["Msg"]["Type"]);
            Assert.Equal("库存不足", (string)json["Msg"]["Text"]);
            Assert.NotSame(first, result.Msg);
        }
    }
}
