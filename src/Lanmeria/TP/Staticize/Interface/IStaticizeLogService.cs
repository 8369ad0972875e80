namespace Lanmeria.TP.Staticize.Interface
{
    /// <summary>
    /// 静态化日志服务
    /// </summary>
    public interface IStaticizeLogService
    {
        void Info(string message);

        void Error(string message);
    }
}
