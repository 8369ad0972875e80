/*
 * Serializable holder for a logged-in user's data source, IDs, name, login time, password,
 * language and stop flag. It uses plain get/set properties over private fields, with no checks.
 */
using System;

namespace Ufida.T.EAP.Interface.login
{
    /// <summary>
    /// Binary serialization through [Serializable] stores the private fields by name, so renaming a
    /// field breaks reading data that was serialized before the rename.
    /// </summary>
    [Serializable]
    public class LoginUser
    {
        private string dsName;
        private string userID;
        private string loginID;
        private string userName;
        private DateTime loginTime;
        private string passWord;
        private string language;
        private bool isStop;
        private bool isLoginByDateBase;

        public string DsName
        {
            get { return dsName; }
            set { dsName = value; }
        }

        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        public string LoginID
        {
            get { return loginID; }
            set { loginID = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public DateTime LoginTime
        {
            get { return loginTime; }
            set { loginTime = value; }
        }

        public string PassWord
        {
            get { return passWord; }
            set { passWord = value; }
        }

        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        public bool IsStop
        {
            get { return isStop; }
            set { isStop = value; }
        }

        public bool IsLoginByDateBase
        {
            get { return isLoginByDateBase; }
            set { isLoginByDateBase = value; }
        }
    }
}
