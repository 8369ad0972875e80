using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Ufida.T.EAP.ServerUtility;
using Enterprise.Tests.Privilege;
using Xunit;

namespace Enterprise.Tests.SM
{
    /// <summary>
    /// The server's file system as a double: the folders under the path asked, or a failure for a
    /// path naming "fail".
    /// </summary>
    public class ServerFolders : IServerUtility
    {
        public IList<DirectoryInfo> GetDirectoryInfoList(string path)
        {
            if (path.Contains("fail"))
            {
                throw new IOException(path);
            }
            DirectoryInfo folder = new DirectoryInfo(path.TrimEnd('\\'));
            return folder.GetDirectories().Concat(folder.GetDirectories()).ToList();
        }
    }

    [Collection("site")]
    public class LogSettingBackupPathTests
    {
        private readonly Site site;

        public LogSettingBackupPathTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void ThePageHandsItsScriptThePathAndTheFolderTreeAnswers()
        {
            string html = site.Get("046_part/src/LogSettingBackupPath.aspx?BackPath=D:%5CBack%5C");
            // The path's last backslash is cut and the others doubled for the script string.
            Assert.Contains("var backPath='D:\\\\Back';", html);
            Assert.Contains("ajaxpro/AC_LogSettingBackup,Enterprise.ashx", html);
            // The server's folders: nothing implements that service here, so there are none.
            Assert.Equal(new JArray(), site.Call("AC_LogSettingBackup", "LoadTreeNodes", "{\"value\":\"D:\\\\Back\"}")["value"]);
            // The tree's top: this machine's fixed drives, the one holding the temporary folder among them.
            string drive = Path.GetPathRoot(Path.GetTempPath()).TrimEnd('\\');
            Assert.Contains(site.Call("AC_LogSettingBackup", "LoadTreeNodes", "{\"value\":\"root\"}")["value"], node => (string)node["Value"] == drive);
        }

        [Fact]
        public void FoldersListHiddenOnesNotAndEachNameOnceAndAFailureAsNothing()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(root, "logs"));
            Directory.CreateDirectory(Path.Combine(root, ".hidden"));
            try
            {
                AC_LogSettingBackup page = new AC_LogSettingBackup();
                var nodes = page.LoadTreeNodes(root);
                Assert.Equal(new[] { "logs" }, nodes.Select(n => n.Text));
                Assert.Equal(Path.Combine(root, "logs"), nodes[0].Value);
                Assert.False(nodes[0].IsLeaf);
                Assert.Null(page.LoadTreeNode(Path.Combine(root, "fail")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
