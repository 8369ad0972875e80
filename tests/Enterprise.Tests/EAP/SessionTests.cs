using System;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.DataStruct.Context;
using Xunit;

namespace Enterprise.Tests.EAP
{
    public class SessionTests
    {
        private static UserSession SignedIn(string userId)
        {
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = userId, DataSource = "UFTData_1", IsLogin = true });
            return session;
        }

        [Fact]
        public void CurrentContextReadsTheSignedInUserOfTheSession()
        {
            using (SignedIn("u1").Register())
            {
                Assert.Equal("u1", TPContext.Current.User.UserID);
                Assert.Equal("UFTData_1", TPContext.Current.User.DataSource);
            }
            Assert.Null(TPContext.Current.User);
        }

        [Fact]
        public void ExpiredSessionHasNoUser()
        {
            UserSession session = SignedIn("u2");
            using (session.Register())
            {
                session.setRemove(true);

                Assert.Null(SessionManager.getSession(session.Cuid));
                Assert.Null(TPContext.Current.User);
            }
        }

        [Fact]
        public void SessionKeptInTheMutexStoreIsLoadedBack()
        {
            UserSession session = SignedIn("u3");
            new DiskStore(null, null).getMemoryStoreTemplate().store(session.Cuid, session);
            ConfigUtil.EnableMutex = true;
            try
            {
                SessionManager.LoadSession(session.Cuid, null);

                Assert.Same(session, SessionManager.SessionDictionary[session.Cuid]);
            }
            finally
            {
                ConfigUtil.EnableMutex = false;
                SessionManager.ClearSessionByID(session.Cuid);
            }
        }

        [Fact]
        public void InnerContextManagerLeavesTheOuterOneItsMockContext()
        {
            UserInfo user = new UserInfo { UserID = "u4", DataSource = "UFTData_1", IsLogin = true };
            using (new Ufida.T.EAP.MockContext.ContextManager(user, "UFTData_1", false, null))
            {
                string outerId = Ufida.T.EAP.MockContext._CallContextEx.Current.Id;
                using (new Ufida.T.EAP.MockContext.ContextManager(user, "UFTData_1", false, null))
                {
                }

                Assert.Equal(outerId, Ufida.T.EAP.MockContext._CallContextEx.Current.Id);
                Assert.True(Ufida.T.EAP.MockContext._CallContextEx.IsMock);
            }
        }
    }
}
