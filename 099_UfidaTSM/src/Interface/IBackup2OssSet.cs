using System.Collections.Generic;
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// Settings and upload records for backups sent to cloud object storage. The access keys are
    /// stored encrypted and decrypted on read.
    /// </summary>
    public interface IBackup2OssSet
    {
        /// <summary>
        /// 保存到文件、缓存
        /// 目前存储在文件
        /// </summary>
        /// <param name="backup2OssSetInfo"></param>
        void Save(Backup2OssSetInfo backup2OssSetInfo);

        /// <summary>
        /// 保存Url时验证url有效性
        /// </summary>
        /// <param name="accessKeyID"></param>
        /// <param name="accessKeySecret"></param>
        /// <param name="bucketID"></param>
        /// <returns></returns>
        bool VerifyUrl(string ossUrl, string accessKeyID, string accessKeySecret, string bucketID);

        /// <summary>
        /// 从文件读取
        /// 会进行解密
        /// </summary>
        Backup2OssSetInfo GetBackup2OssSetInfo();

        /// <summary>
        /// 获取备份到oss的记录
        /// </summary>
        /// <returns></returns>
        List<Backup2OssRecord> GetBackup2OssRecord();

        /// <summary>
        /// 设置备份到oss的记录
        /// 最多保留3M
        /// </summary>
        /// <returns></returns>
        void SetBackup2OssRecord(Backup2OssRecord record);
    }
}
