// Stand-in for the sign-in service's answers to the business services (the host's sign-in is not
// rebuilt): the ServiceStandIn setting names this class, so the calls of services that nothing in
// the project implements come here. Who is signed in and what that user may do are answered from
// the session that SignInModule gives and from its settings: the current user
// (IUserService.GetCurrentUser: id and code the user's, its name, and its marketing organ, the
// SignIn.MarketingOrgan setting), whether the user asked about is the account's administrator,
// and that user's rights on menus, functions and records (the system administrator holds every
// right, another user none). Every other call, licence and purchase questions among them, is the
// service stand-in's (ServiceStandIn.UnimplementedService), whose empty values these start from.
using System.Configuration;
using System.Reflection;
using ServiceStandIn;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Privilege.DTO;

namespace SignInStandIn
{
    public static class SignedInAnswers
    {
        public static object Answer(MethodInfo method, object[] args)
        {
            object answer = UnimplementedService.Answer(method, args);
            UserInfo user = TPContext.Current.User;
            if (user == null)
            {
                return answer;
            }
            // The user a question names (its first argument userId), else the signed-in one.
            ParameterInfo[] parameters = method.GetParameters();
            string asked = parameters.Length > 0 && parameters[0].Name == "userId" ? args[0] as string : null;
            bool self = string.IsNullOrEmpty(asked) || asked == user.UserID;
            switch (method.DeclaringType.Name + "." + method.Name)
            {
                case "IUserService.GetCurrentUser":
                    UserDTO current = (UserDTO)answer;
                    current.ID = current.Code = user.UserID;
                    current.Name = user.UserName;
                    current.IdMarketingOrgan = ConfigurationManager.AppSettings["SignIn.MarketingOrgan"];
                    return current;
                case "IUserService.IsAccountManager":
                    return self && user.IsAccountAdmin;
                case "IHoldFunctionAuthService.IsAdminUser":
                case "IHoldFunctionAuthService.HasMemuCodeRead":
                case "IHoldFunctionAuthService.IsHasAuth":
                case "IHoldFunctionAuthService.IsHasHoldFunctionAuth":
                case "IHoldRowAuthService.IsHasRowObjectAuth":
                    return self && user.IsAdmin;
                case "IHoldFieldAuthService.GetFieldAuthType":
                    // 0 no right on the fields, 1 read, 2 read and edit
                    return self && user.IsAdmin ? 2 : 0;
                default:
                    return answer;
            }
        }
    }
}
