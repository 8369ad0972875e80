namespace Ufida.T.EAP.Runtime.ModelMetadata.Domain
{
    using Ufida.T.EAP.Rest;
    using Ufida.T.EAP.Rest.API.Interface.Struct;

    /// <summary>
    /// Stand-in for the model-metadata page engine, which is not part of this project: it reads
    /// and writes page data described by model metadata. Here every operation answers a result
    /// with no entities.
    /// </summary>
    public class PageDataConvertor
    {
        public ResultInfo GetListData(RestContextCallInfo callInfo)
        {
            return new ResultInfo();
        }

        public ResultInfo GetData(RestContextCallInfo callInfo)
        {
            return new ResultInfo();
        }

        public ResultInfo Save(RestContextCallInfo callInfo)
        {
            return new ResultInfo();
        }

        public ResultInfo Submit(RestContextCallInfo callInfo)
        {
            return new ResultInfo();
        }

        public ResultInfo Recall(RestContextCallInfo callInfo)
        {
            return new ResultInfo();
        }

        public ResultInfo Audit(RestContextCallInfo callInfo)
        {
            return new ResultInfo();
        }
    }
}
