/*
 * Describes a stand record for the example. The ApiName attribute names its service interfaces and
 * makes Id the primary key, Description attributes give captions, and Key and Value map to Id and
 * Name for BaseDal.
 */
using System;
using System.ComponentModel;
using SyleNo.Common.Model;

namespace SyleNo.Common.Example
{
    /// <summary>
    /// 机位,接口名称见SystemConfig/ServerApiName.json
    /// </summary>
    [ApiName(DefaultApiName = "Stand", GetDataApiName = "StandGet", GetListApiName = "StandList", PrimaryKey = "Id")]
    public class Stand : BaseDal
    {
        [Description("编号")]
        public int Id { get; set; }

        [Description("名称")]
        public string Name { get; set; }

        [Description("长度")]
        public double Length { get; set; }

        [Description("启用时间")]
        public DateTime Opened { get; set; } = DateTime.Today;

        public override string Key => Id.ToString();

        public override string Value => Name;
    }
}
