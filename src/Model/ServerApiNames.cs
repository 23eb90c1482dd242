/*
 * Holds configured service interface names in three lists, for read, save and delete, and looks
 * entries up by key without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 服务接口名称
    /// </summary>
    public class ServerApiNames
    {
        public List<ConfigBaseEnt> Read { get; set; }
        public List<ConfigBaseEnt> Save { get; set; }
        public List<ConfigBaseEnt> Delete { get; set; }

        /// <summary>
        /// 查找查询 Key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ConfigBaseEnt FindReadByKey(string key)
        {
            // A missing list gives null, the same result as no match.
            if (this.Read == null) return null;
            // Both sides are upper-cased, so readUser matches READUSER, and the first match wins;
            // a null key or an entry with a null Key throws.
            return this.Read.Where(w => w.Key.ToUpper() == key.ToUpper()).FirstOrDefault();
        }

        /// <summary>
        /// 查找保存 Key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ConfigBaseEnt FindSaveByKey(string key)
        {
            if (this.Save == null) return null;
            return this.Save.Where(w => w.Key.ToUpper() == key.ToUpper()).FirstOrDefault();
        }

        /// <summary>
        /// 查找删除 Key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public ConfigBaseEnt FindDeleteByKey(string key)
        {
            if (this.Delete == null) return null;
            return this.Delete.Where(w => w.Key.ToUpper() == key.ToUpper()).FirstOrDefault();
        }
    }
}
