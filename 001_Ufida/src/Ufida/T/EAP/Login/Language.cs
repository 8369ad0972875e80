/*
 * Loads the language list from an XML file in the web application and returns it as a table from
 * language name to id, sorted by name.
 */
using System.Collections.Generic;
using System.Xml;
using System.Web;
using System.Collections;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Portal.DTO;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.UIP.UFControl;
using AjaxPro;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Privilege.DTO;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO
using Ufida.T.EAP.Util;
using Ufida.T.UIP.Sm.Cache;
using Ufida.T.EAP.IDesktop.DTO;
using Ufida.T.EAP.Message.Interface;
using Ufida.T.EAP.Message.DTO.Query;
using Ufida.T.EAP.Interface;
using Ufida.T.UFO.BCF.Util;
using Ufida.T.UFO.BCF;

namespace Ufida.T.EAP.Login
{
    public class Language
    {
        private const string LANGUAGE_PATH = "~/UFControls/Xml/Language.xml";
        
        /// <summary>
        /// Each child of the root element needs Name and Id attributes, or the attribute lookup
        /// throws NullReferenceException. A repeated Name makes SortedList.Add throw
        /// ArgumentException.
        /// </summary>
        public SortedList GetLanguageInfo()
        {
            SortedList list = new SortedList();
            XmlDocument xmlDoc = new XmlDocument();
            // MapPath needs a live HttpContext, and the file is read again on every call.
            xmlDoc.Load(HttpContext.Current.Server.MapPath(LANGUAGE_PATH));

            foreach (XmlNode languageNode in xmlDoc.DocumentElement.ChildNodes)
            {
                list.Add(languageNode.Attributes["Name"].Value, languageNode.Attributes["Id"].Value);
            }
            return list;
        }
    }
}    
