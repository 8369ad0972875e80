/*
 * Holds the application path and base directory as process-wide static values that stay null until
 * some caller assigns them.
 */
using System;
using System.Resources;
using System.Web;

namespace Ufida.T.EAP.AopBase.Melverel.Aop
{
    public static class Environment
    {
        private static string _applicationPath;
        private static string _baseDirectory;
        public static string ApplicationPath { get { return _applicationPath; } set { _applicationPath = value; } }

        public static string BaseDirectory { get { return _baseDirectory; } set { _baseDirectory = value; } }
    }
}
