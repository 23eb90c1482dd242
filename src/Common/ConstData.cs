namespace SyleNo.Common.Common
{
    public static class ConstData
    {
        #region sessionName
        /// <summary>
        /// sessionName
        /// </summary>
        public const string IconUrl = "IconUrl";
        #endregion sessionName
        #region DataGridView表格列名/字段名
        /// <summary>
        /// DataGridView表格列名DataSource
        /// </summary>
        public const string DataSourceColumnField = "DataOriginSource";
        /// <summary>
        /// DataGridView表格列名数据源
        /// </summary>
        public const string DataSourceColumnName = "数据源";
        /// <summary>
        /// DataGridView表格列名ColSelect
        /// </summary>
        public const string ColSelectColumnField = "ColSelect";
        /// <summary>
        /// DataGridView表格列名ColSelect
        /// </summary>
        public const string ColSelectColumnName = "勾选";
        #endregion DataGridView表格列名
        #region HTTP 请求返回编码 Web端使用
        /// <summary>
        /// HTTP Action执行成功
        /// </summary>
        public const int ReturnCode_SUCCESSED = 1000;
        /// <summary>
        /// HTTP Action执行失败
        /// </summary>
        public const int ReturnCode_FAILED = 1005;
        /// <summary>
        /// HTTP Action请求异常
        /// </summary>
        public const int ReturnCode_EXCEPTION = 1004;
        #endregion HTTP 请求返回编码
        #region 正则
        /// <summary>
        /// 只能输入数字加字母
        /// </summary>
        public const string Composition = @"^\w+$";
        /// <summary>
        /// 自定义编码 使用中划线
        /// </summary>
        public const string SCD = @"^[A-Za-z0-9\-]*$";
        /// <summary>
        /// 时:分:秒
        /// </summary>
        public const string time = @"^(([0-1]?[0-9]?|2?[0-4]?):([0-5]?[0-9]?):([0-5]?[0-9]?))$";
        /// <summary>
        /// 高度分类表里的预计高度 异常高度
        /// </summary>
        public const string regex_int_1_10 = @"^(^$|[1-9]|10)$";
        /// <summary>
        /// int 0-100
        /// </summary>
        public const string regex_int_0_100 = @"^([0-9]|[1-9][0-9]|100|)?$";
        /// <summary>
        /// int 1-100
        /// </summary>
        public const string regex_int_1_100 = @"^([1-9]|[1-9][0-9]|100|)?$";
        /// <summary>
        /// double (int.2)
        /// </summary>
        public const string regex_double_int_2d = @"^((0|[1-9]\d*)?(\.?\d{0,2})?)?$";
        /// <summary>
        /// double (int.2) 负数
        /// </summary>
        public const string regex_double_2d = @"^((-)?(0|[1-9]\d*)(\.?|\.\d{1,2})?)?$";
        /// <summary>
        /// double 0-1.2
        /// </summary>
        public const string regex_double_0_1 = @"^(0|0(\.)?\d{0,2}|1)?$";
        /// <summary>
        /// int 0-90
        /// </summary>
        public const string regex_int_00_90 = @"^(90|([1-8][0-9]|0?[0-9]))?$";
        /// <summary>
        /// double 0-90.2
        /// </summary>
        public const string regex_double_00_90 = @"^(90|([1-8]\d|0?[0-9])(\.?|\.\d{0,2})?)?$";
        /// <summary>
        /// int 0-89
        /// </summary>
        public const string regex_int_00_89 = @"^([1-8]\d|0?[0-9])?$";
        /// <summary>
        /// int -89-89
        /// </summary>
        public const string regex_int__89_89 = @"^-?(([1-8]\d|0?[0-9]))?$";
        /// <summary>
        /// double 0-89.2
        /// </summary>
        public const string regex_double_00_89 = @"^(([1-8]\d|0?[0-9])(\.?|\.\d{0,2})?)?$";
        /// <summary>
        /// double -90.90.2
        /// </summary>
        public const string regex_double_f90_90 = @"^-?(90|(([1-8]\d|0?[0-9])(\.?|\.\d{0,2})?)?)?$";
        /// <summary>
        /// int 0-360
        /// </summary>
        public const string regex_int_0_360 = @"^(360|(3[0-5]\d|[12]\d\d|0?[1-9]\d|0{0,2}[0-9]))?$";
        /// <summary>
        /// double 0-360,2
        /// </summary>
        public const string regex_double_0_360 = @"^(360|(3[0-5]\d|[12]\d\d|0?[1-9]\d|0{0,2}[0-9])(\.?|\.\d{0,2})?)?$";
        /// <summary>
        /// double 000-360,0-360.1
        /// </summary>
        public const string regex_double_000_360 = @"^$|^(([0-9]|0[0-9]|[1-9][0-9]|00[0-9]|[1-2][0-9][0-9]|0[0-9][0-9]|3[0-5][0-9])(\.[0-9]{0,2})?|360(\.0{0,2})?|000(\.\d{0,2})?)?$";
        /// <summary>
        /// double 000-180,真北向西方向,0-180目标方向
        /// </summary>
        public const string regex_double_000_180 = @"^$|^(([0-9]|0[0-9]|[1-9][0-9]|00[0-9]|1[0-7][0-9]|0[0-9][0-9])(\.[0-9]{0,2})?|180(\.0{0,2})?|000(\.\d{0,2})?)$";
        /// <summary>
        /// double 机坪方位
        /// </summary>
        public const string regex_double_negative_0_360 = @"^(-|\+)?(360|(3[0-5]\d|[12]\d\d|[1-9]\d|[0-9])(\.?|\.\d{0,2})?)?$";
        /// <summary>
        /// double xyz座标
        /// </summary>
        public const string regex_point = @"^(((-)?([0-9]+)?(\.?\d*)?)(\,?)((-)?([0-9]+)?(\.?\d*))?(\,?)((-)?([0-9]+)?(\.?\d*))?)?$";
        /// <summary>
        /// double xyz座标
        /// </summary>
        public const string regex_pointxyz = @"^-?((0|[1-9]\d{0,9})|((0|[1-9]\d{0,9})(\.\d{0,13}))?)?$";
        /// <summary>
        /// int 大雨大雪天气深度管理中：冰厚，积冰厚，雪深，积雪厚，积雪深度 (为空或大于0的数)
        /// </summary>
        public const string regex_positive_int = @"^([0-9]|[1-9][0-9]*)?$";
        /// <summary>
        /// double (为空可以含有负号的数字字符串)
        /// </summary>
        public const string regex_double = @"^((-)?([0-9]+)?(\.?\d*))?$";
        /// <summary>
        /// float  (10.1)
        /// </summary>
        public const string regex_negative_decimal_10_1 = @"^(-)(((0|[1-9]\d{0,7})|((0|[1-9]\d{0,7})(\.\d{0,1}))?))?$";
        /// <summary>
        /// float  (10.1)
        /// </summary>
        public const string regex_decimal_10_1 = @"^((0|[1-9]\d{0,7})|((0|[1-9]\d{0,7})(\.\d{0,1}))?)?$";
        /// <summary>
        /// float  (10.2)
        /// </summary>
        public const string regex_decimal_10_2 = @"^((0|[1-9]\d{0,7})|((0|[1-9]\d{0,7})(\.\d{0,2}))?)?$";
        /// <summary>
        /// float (10.3)
        /// </summary>
        public const string regex_decimal_10_3 = @"^((0|[1-9]\d{0,7})|((0|[1-9]\d{0,7})(\.\d{0,3}))?)?$";
        /// <summary>
        /// float (10.4)
        /// </summary>
        public const string regex_decimal_10_4 = @"^((0|[1-9]\d{0,5})|((0|[1-9]\d{0,5})(\.\d{0,4}))?)?$";
        /// <summary>
        /// float (20.15)
        /// </summary>
        public const string regex_decimal_20_15 = @"^(-)?((0|[1-9]\d{0,4})|((0|[1-9]\d{0,4})(\.\d{0,15}))?)?$";
        /// <summary>
        ///小时分钟 小时需为0-24的数字；分钟需为0-59的数字
        /// </summary>
        public const string regex_hour_minute = @"^$|^(([01]?[0-9]|2[0-4])?:([0-5]?[0-9]?))$";
        #endregion
    }
}
