/*
 * A sample stand record whose attribute names its API calls and primary key, with Id as its key,
 * Name as its display value, and a check that Name is set.
 */
using System;
using System.ComponentModel;
using SyleNo.Common.Model;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// 样例记录:机位,如调用程序一样声明接口名称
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
        public DateTime Opened { get; set; }

        public string Remark { get; set; }

        public override string Key => Id.ToString();

        public override string Value => Name;

        public override bool Verify(out string msg)
        {
            // A null or empty Name gives this message and false; any other name, even one of
            // spaces, gives an empty message and true.
            msg = string.IsNullOrEmpty(Name) ? "名称不能为空" : "";
            return msg == "";
        }
    }
}
