namespace Ufida.T.EAP.DTS.Interface
{
    /// <summary>
    /// 数据交换服务 (DTS): the import/export templates of the account's data.
    /// </summary>
    public interface IDTS
    {
    }
}
