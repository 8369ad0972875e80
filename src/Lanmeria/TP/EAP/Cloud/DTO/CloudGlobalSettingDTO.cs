using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// A cloud setting of the whole installation (a row of CloudGlobalSetting), by name.
    /// </summary>
    [Serializable]
    public class CloudGlobalSettingDTO
    {
        public string ClassName { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Value { get; set; }
    }
}
