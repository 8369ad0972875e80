using System;
using System.Collections.Generic;

namespace Lanmeria.TP.EAP.Translate.DTO
{
    /// <summary>
    /// 实体结构信息：单据(或其中一个字段、明细)的结构树。Properties为对象的成员，Items为列表中一行的成员
    /// </summary>
    [Serializable]
    public class EntityStruInfo
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 类型，EntityType中的值
        /// </summary>
        public string EntityType { get; set; }

        /// <summary>
        /// DTO类型的类名
        /// </summary>
        public string DtoClassName { get; set; }

        /// <summary>
        /// 枚举类型的枚举名
        /// </summary>
        public string EnumName { get; set; }

        /// <summary>
        /// 1表头，2明细，3孙表
        /// </summary>
        public int HeadOrDetail { get; set; }

        /// <summary>
        /// 从单据根开始的路径，如“Details.Quantity”
        /// </summary>
        public string OPath { get; set; }

        /// <summary>
        /// 路径的标题描述，如“明细.数量”
        /// </summary>
        public string OPathDesc { get; set; }

        public List<EntityStruInfo> Properties { get; set; } = new List<EntityStruInfo>();

        public List<EntityStruInfo> Items { get; set; } = new List<EntityStruInfo>();

        /// <summary>
        /// 上级结构
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public EntityStruInfo Parent { get; set; }

        /// <summary>
        /// 使用者附加的数据(如转换时的TranslateRunStruExt)
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public object ExtData { get; set; }

        /// <summary>
        /// 按路径(OPath)找结构：先找直接的成员，recursive为true时再逐级往下找
        /// </summary>
        public EntityStruInfo FindEntityStruInfoByPath(string path, bool recursive)
        {
            foreach (EntityStruInfo child in Children())
            {
                if (child.OPath == path)
                {
                    return child;
                }
            }
            if (recursive)
            {
                foreach (EntityStruInfo child in Children())
                {
                    EntityStruInfo found = child.FindEntityStruInfoByPath(path, true);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 按名称找直接的成员(Properties或Items中)
        /// </summary>
        public EntityStruInfo FindEntityStruInfoByName(string name)
        {
            foreach (EntityStruInfo child in Children())
            {
                if (child.Name == name)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// 成员的结构
        /// </summary>
        public EntityStruInfo GetProperty(string name)
        {
            return FindEntityStruInfoByName(name);
        }

        /// <summary>
        /// 深复制结构树(不含ExtData)
        /// </summary>
        public EntityStruInfo Clone()
        {
            EntityStruInfo copy = (EntityStruInfo)MemberwiseClone();
            copy.ExtData = null;
            copy.Properties = new List<EntityStruInfo>();
            copy.Items = new List<EntityStruInfo>();
            foreach (EntityStruInfo child in Properties)
            {
                EntityStruInfo childCopy = child.Clone();
                childCopy.Parent = copy;
                copy.Properties.Add(childCopy);
            }
            foreach (EntityStruInfo child in Items)
            {
                EntityStruInfo childCopy = child.Clone();
                childCopy.Parent = copy;
                copy.Items.Add(childCopy);
            }
            return copy;
        }

        private IEnumerable<EntityStruInfo> Children()
        {
            if (Properties != null)
            {
                foreach (EntityStruInfo child in Properties)
                {
                    yield return child;
                }
            }
            if (Items != null)
            {
                foreach (EntityStruInfo child in Items)
                {
                    yield return child;
                }
            }
        }
    }
}
