/*
 * Maps page URLs to physical files under a temp root and writes generated content there. Each
 * method uses the same rule: a URL that StaticizeUtility.IsCssUrl rejects is prefixed with
 * "~/UserFiles/" before MapPath, and a CSS URL is mapped as given. Create runs the Clear sweep
 * before every write, and the sweep state is held in static fields shared by all requests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Ufida.T.EAP.DataStruct;
using System.Web;

namespace Lanmeria.TP.Staticize.UIP
{
	public class TempFileManager
	{
		public static bool Exists(string fileUrl)
		{
			string filePath = string.Empty;
			if (!StaticizeUtility.IsCssUrl(fileUrl))
			{
				filePath = HttpContext.Current.Server.MapPath(_tempFileRootFolder + fileUrl);
			}
			else
			{
				filePath = HttpContext.Current.Server.MapPath(fileUrl);
			}

			return File.Exists(filePath);
		}

		public static string FixUrl(string fileUrl)
		{
			string filePath = string.Empty;
			if (!StaticizeUtility.IsCssUrl(fileUrl))
			{
				filePath = HttpContext.Current.Server.MapPath(_tempFileRootFolder + fileUrl);
            }
			else
			{
				filePath = HttpContext.Current.Server.MapPath(fileUrl);
			}

			return StaticizeUtility.PathToUrl(filePath);
		}

		/// <summary>
		/// Returns the physical path. An existing file is returned untouched, so content is written
		/// only when the file is first created.
		/// </summary>
		public static string Create(string filePath, string content, bool toCompress)
		{
			Clear();

			string file = string.Empty;
			if (!StaticizeUtility.IsCssUrl(filePath))
			{
				file = HttpContext.Current.Server.MapPath(_tempFileRootFolder + filePath);
			}
			else
			{
				file = HttpContext.Current.Server.MapPath(filePath);
			}
			if (File.Exists(file))
				return file;

			// 创建文件夹
			string parent = Path.GetDirectoryName(file); // by the host's separator, "/" under Mono
			if (!Directory.Exists(parent))
			{
				Directory.CreateDirectory(parent);
			}

			if (toCompress)
			{
				GZipCompressor.GZipCompress(content, file);
			}
			else
			{
				// Only the uncompressed write is guarded. A failure is logged and the path is
				// still returned, even though the file may not exist.
				try
				{
					File.WriteAllText(file,content,Encoding.UTF8);
				}catch(Exception e)
                {
					CallLoger.Add("Lanmeria.TP.Staticize.UIP.TempFileManager WriteAllText:" +e.Message);
				}
			}

			return file;
		}

		public static void Clear()
		{
			// TimeSpan.Days counts whole days, so 23 hours since the last sweep gives 0 and skips,
			// while 25 hours gives 1 and sweeps. The MinValue start lets the first call through.
			if (DateTime.Now.Subtract(_lastClearTime).Days == 0)
				return;

			// The time is stamped before the file count is checked, so a sweep skipped for having
			// too few files still waits another day.
			_lastClearTime = DateTime.Now;

			// 如果文件数量不到300个，则不进行处理
			var files = Directory.GetFiles(HttpContext.Current.Server.MapPath(_tempFileRootFolder), "*.html", SearchOption.AllDirectories);
			if (files.Length < _maxTempFileCount)
				return;

			// 删除太旧的文件
			files.All(file =>
			{
				if (DateTime.Now.Subtract(File.GetLastWriteTime(file)).Days >=_maxTempFileDays)
					File.Delete(file);
				// All stops at the first false, so returning true makes it visit every file.
				return true;
			});
		}

		private static int _maxTempFileCount = 300;
		private static int _maxTempFileDays = 120;
		private static string _tempFileRootFolder = "~/UserFiles/";


		private static DateTime _lastClearTime = DateTime.MinValue;
	}
}
