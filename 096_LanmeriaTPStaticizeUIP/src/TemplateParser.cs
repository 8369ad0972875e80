/*
 * Builds a template from a request URL. The URL is made absolute, StaticizeUtility.UrlToData
 * splits it into a template key and URL data, and UrlResxReader reads the key. The
 * ControllerFactory element is then cut out of the content, and the type it names is loaded.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Web.UI;

namespace Lanmeria.TP.Staticize.UIP
{
	public class TemplateParser
	{
		public TemplateParser(string templateUrl)
		{
			#region UrlToTemplate

			RequestUrl = new Uri(StaticizeUtility.ToFullUrl(templateUrl));
			var parts = StaticizeUtility.UrlToData(RequestUrl.PathAndQuery);
			UrlData = parts.Item2;
			TemplateContent = UrlResxReader.Read(parts.Item1);
			#endregion 模板名->模板文件路径


			#region ControllerFactory

			var reg = new Regex(@"<ControllerFactory[^>]*>([^<]*)</ControllerFactory>", RegexOptions.Multiline | RegexOptions.IgnoreCase);
			reg.Matches(TemplateContent);

			var controllerFactoryTypeName = string.Empty;
			// Every matching element is removed from the content. With several matches the last
			// inner text wins, and with none the name stays empty.
			TemplateContent = reg.Replace(TemplateContent,m =>
			{
				controllerFactoryTypeName = m.Groups[1].Value;
				return "";
			});


			// The as cast leaves the property null when the loaded object is not a
			// StaticizeControllerFactory.
			ControllerFactoryObject = StaticizeUtility.LoadObjectByType(controllerFactoryTypeName) as StaticizeControllerFactory;
			#endregion 控制器工厂
		}

		#region 属性

		/// <summary>
		/// 模板内容
		/// </summary>
		public string TemplateContent { get; private set; }

		/// <summary>
		/// url参数
		/// </summary>
		public Dictionary<string, object> UrlData { get; private set; }

		/// <summary>
		/// 控制器工厂对象
		/// </summary>
		public StaticizeControllerFactory ControllerFactoryObject { get; private set; }

		/// <summary>
		/// 原请求url
		/// </summary>
		public Uri RequestUrl { get; set; }
		#endregion 属性
	}


}
