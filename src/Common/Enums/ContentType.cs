namespace SyleNo.Common.Common.Enums
{
    public enum ContentType
    {
        OTHERS = 0,
        BASE = 1,//基本信息表
        HLHX = 2,//航路航线信息表
        JCHX = 3,//进场信息表
        DDCX = 4,//抵达程序信息表
        LCCX = 5,//离场程序信息表
        JCCX = 6,//进场程序信息表
        FFCX = 7,//复飞程序信息表
        TJWTCXC = 8, //脱机网页出巡检报告使用
        TJWHXML = 9//脱机网页生成XML使用
    }
}
