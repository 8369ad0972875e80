using System.Configuration;

namespace Ufida.T.EAP.Scheduling
{
    /// <summary>
    /// The links of the task-server rule chain; each takes its rule from its setting
    /// (TaskServer.HWRules, TaskServer.YYRules, TaskServer.KSRules).
    /// </summary>
    public sealed class LimitServerGenerateRulesFactoryProvider
    {
        private sealed class SettingRulesProvider : ILimitServerGenerateRulesProvider
        {
            private readonly string setting;
            private ILimitServerGenerateRulesProvider underlying;

            public SettingRulesProvider(string setting)
            {
                this.setting = setting;
            }

            public void SetUnderlyingRuleProvider(ILimitServerGenerateRulesProvider provider)
            {
                underlying = provider;
            }

            public string GenerateRules()
            {
                string own = ConfigurationManager.AppSettings[setting] ?? "";
                string under = underlying == null ? "" : underlying.GenerateRules();
                if (own.Trim().Length == 0)
                {
                    return under;
                }
                return under.Trim().Length == 0 ? own : own + " and " + under;
            }
        }

        private LimitServerGenerateRulesFactoryProvider()
        {
        }

        public static ILimitServerGenerateRulesProvider GetHWRulesProviderFactory()
        {
            return new SettingRulesProvider("TaskServer.HWRules");
        }

        public static ILimitServerGenerateRulesProvider GetYYRulesProviderFactory()
        {
            return new SettingRulesProvider("TaskServer.YYRules");
        }

        public static ILimitServerGenerateRulesProvider GetKSRulesProviderFactory()
        {
            return new SettingRulesProvider("TaskServer.KSRules");
        }
    }
}
