using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    /// <summary>
    /// 天气类型
    /// </summary>
    [Description("天气")]
    public enum EventWeatherType
    {
        /// <summary>
        /// 低空风切变
        /// </summary>
        [Description("低空风切变")]
        LowWindShear = 1,

        /// <summary>
        /// 低能见度
        /// </summary>
        [Description("低能见度")]
        LowVisibility = 2
    }

    /// <summary>
    /// 出口偏离方向枚举
    /// </summary>
    public enum ExitDirectionType
    {
        /// <summary>
        /// L
        /// </summary>
        [Description("L")]
        L = 0,

        /// <summary>
        /// R
        /// </summary>
        [Description("R")]
        R = 1
    }

    /// <summary>
    /// 襟翼位置枚举
    /// </summary>
    public enum FlapPositionType
    {
        /// <summary>
        /// 襟翼0
        /// </summary>
        [Description("襟翼0")]
        Flap0 = 0,
        /// <summary>
        /// 襟翼1
        /// </summary>
        [Description("襟翼1")]
        Flap1 = 1,
        /// <summary>
        /// 襟翼5
        /// </summary>
        [Description("襟翼5")]
        Flap5 = 2,
        /// <summary>
        /// 襟翼10
        /// </summary>
        [Description("襟翼10")]
        Flap10 = 3,
        /// <summary>
        /// 襟翼15
        /// </summary>
        [Description("襟翼15")]
        Flap15 = 4,
        /// <summary>
        /// 襟翼20
        /// </summary>
        [Description("襟翼20")]
        Flap20 = 5,
        /// <summary>
        /// 襟翼25
        /// </summary>
        [Description("襟翼25")]
        Flap25 = 6,
        /// <summary>
        /// 襟翼30
        /// </summary>
        [Description("襟翼30")]
        Flap30 = 7
    }

    /// <summary>
    /// (飞机)标牌闪烁类型
    /// </summary>
    public enum FlickerStyle
    {
        /// <summary>
        /// 边框闪烁
        /// </summary>
        [Description("边框闪烁")]
        FrameFlicker = 1,
        /// <summary>
        /// 全标牌闪烁
        /// </summary>
        [Description("全标牌闪烁")]
        FullSignFlicker = 2,
        /// <summary>
        /// 告警信息闪烁
        /// </summary>
        [Description("告警信息闪烁")]
        AlertFlicker = 3
    }

    public enum FlightPlanType
    {
        [Description("DEP")]
        DEP = 1,
        [Description("ARR")]
        ARR = 2,
        [Description("CRO")]
        CRO = 3,
        [Description("TRN")]
        TRN = 4
    }

    /// <summary>
    /// 飞行规则枚举
    /// </summary>
    public enum FlightRuleType
    {
        [Description("VFR")]
        VFR = 1,
        [Description("SVFR")]
        SVFR = 2,
        [Description("IFR")]
        IFR = 3
    }
    /// <summary>
    /// 飞行动态枚举
    /// </summary>
    public enum FlyingType
    {
        /// <summary>
        /// FIR
        /// </summary>
        [Description("FIR")]
        FIR = 2,
        /// <summary>
        /// FNL
        /// </summary>
        [Description("FNL")]
        FNL = 3,
        /// <summary>
        /// DEP
        /// </summary>
        [Description("DEP")]
        DEP = 4,
        /// <summary>
        /// LINEUP
        /// </summary>
        [Description("LINEUP")]
        LINEUP = 5,
        /// <summary>
        /// CSRW
        /// </summary>
        [Description("CSRW")]
        CSRW = 6,
        /// <summary>
        /// TKF
        /// </summary>
        [Description("TKF")]
        TKF = 7,
        /// <summary>
        /// TXI
        /// </summary>
        [Description("TXI")]
        TXI = 8,
        /// <summary>
        /// TXO
        /// </summary>
        [Description("TXO")]
        TXO = 9,
        /// <summary>
        /// VAC
        /// </summary>
        [Description("VAC")]
        VAC = 10,
        /// <summary>
        /// ARR
        /// </summary>
        [Description("ARR")]
        ARR = 11,
        /// <summary>
        /// AIR
        /// </summary>
        [Description("AIR")]
        AIR = 12,
        /// <summary>
        /// BRD
        /// </summary>
        [Description("BRD")]
        BRD = 13,
        /// <summary>
        /// RDY
        /// </summary>
        [Description("RDY")]
        RDY = 14,
        /// <summary>
        /// OBK
        /// </summary>
        [Description("OBK")]
        OBK = 15
    }

    /// <summary>
    /// 控件按照数据类型分组控件
    /// </summary>
    public enum GridViewColumnControlType
    {
        /// <summary>
        /// 文本框
        /// </summary>
        TextBox = 1,
        /// <summary>
        /// 组合框
        /// </summary>
        ComboBox = 2,
        /// <summary>
        /// 选择框
        /// </summary>
        CheckBox = 3,
        /// <summary>
        /// 图像
        /// </summary>
        Image = 4,
        /// <summary>
        /// 组合树
        /// </summary>
        ComboboxTree = 5,
        /// <summary>
        /// 组合检索框
        /// </summary>
        ComboboxSeachList = 6,
        /// <summary>
        /// 选择数字
        /// </summary>
        NumericUpDpwn = 7
    }

    /// <summary>
    /// 低能见度等级类型
    /// </summary>
    public enum InfluenceLowVisibilityType
    {
        /// <summary>
        /// 等级一
        /// </summary>
        [Description("等级一")]
        Low1 = 1,
        /// <summary>
        /// 等级二
        /// </summary>
        [Description("等级二")]
        Low2 = 2,
        /// <summary>
        /// 等级三
        /// </summary>
        [Description("等级三")]
        Low3 = 3,
        /// <summary>
        /// 等级四
        /// </summary>
        [Description("等级四")]
        Low4 = 4,

        /// <summary>
        /// 等级五
        /// </summary>
        [Description("等级五")]
        Low5 = 5
    }

    /// <summary>
    /// 道面影响类型
    /// </summary>
    public enum InfluencePavementType
    {
        /// <summary>
        /// 干跑道
        /// </summary>
        [Description("干跑道")]
        Dry = 1,
        /// <summary>
        /// 湿跑道
        /// </summary>
        [Description("湿跑道")]
        Wet = 2,
    }

    /// <summary>
    /// 影响类型
    /// </summary>
    public enum InfluenceType
    {
        /// <summary>
        /// 道面影响
        /// </summary>
        [Description("道面影响")]
        Pavement = 1,
        /// <summary>
        /// 低能见度等级
        /// </summary>
        [Description("低能见度等级")]
        LowVisibility = 2
    }

    /// <summary>
    /// 语言枚举
    /// </summary>
    public enum LanguageType
    {
        /// <summary>
        /// 中国
        /// </summary>
        [Description("中国")] Chinese = 1,
        /// <summary>
        /// 英语
        /// </summary>
        [Description("英语")] English = 2
    }

    /// <summary>
    /// 纬度类型
    /// </summary>
    public enum LatitudeType
    {
        /// <summary>
        /// 南纬
        /// </summary>
        [Description("S")]
        SouthLatitude = 0,
        /// <summary>
        /// 北纬
        /// </summary>
        [Description("N")]
        NorthLatitude = 1
    }

    /// <summary>
    /// 图层地面类型
    /// </summary>
    public enum LayerGroundTypeEnum
    {
        /// <summary>
        /// 点名字
        /// </summary>
        [Description("点名字")]
        PointName = 1,

        /// <summary>
        /// 点位置
        /// </summary>
        [Description("点位置")]
        PointPosition = 2,

        /// <summary>
        /// 线名字
        /// </summary>
        [Description("线名字")]
        LineName = 3,

        /// <summary>
        /// 线位置
        /// </summary>
        [Description("线位置")]
        LinePosition = 4,
    }

    /// <summary>
    /// 图层关系类型
    /// </summary>
    public enum LayerRelationTypeEnum
    {
        /// <summary>
        /// 所有
        /// </summary>
        [Description("所有")]
        All = 0,
        /// <summary>
        /// 点名称
        /// </summary>
        [Description("点名称")]
        PointName = 1,
        /// <summary>
        /// 点位置
        /// </summary>
        [Description("点位置")]
        PointPosition = 2,
        /// <summary>
        /// 航线名称
        /// </summary>
        [Description("航线名称")]
        AirlineName = 3,
        /// <summary>
        /// 航线位置
        /// </summary>
        [Description("航线位置")]
        AirlinePosition = 4,
        /// <summary>
        /// 延长线名称
        /// </summary>
        [Description("延长线名称")]
        GuideLineName = 5,
        /// <summary>
        /// 延长线位置
        /// </summary>
        [Description("延长线位置")]
        GuideLinePosition = 6,
        /// <summary>
        /// 线名称
        /// </summary>
        [Description("线名称")]
        LineName = 7,
        /// <summary>
        /// 线位置
        /// </summary>
        [Description("线位置")]
        LinePosition = 8,
        /// <summary>
        /// 路名称
        /// </summary>
        [Description("路名称")]
        RouteName = 9,
        /// <summary>
        /// 路位置
        /// </summary>
        [Description("路位置")]
        RoutePosition = 10,
        /// <summary>
        /// 跑道名称
        /// </summary>
        [Description("跑道名称")]
        RunwayName = 11,
        /// <summary>
        /// 跑道位置
        /// </summary>
        [Description("跑道位置")]
        RunwayPosition = 12,
        /// <summary>
        /// 停机位名称
        /// </summary>
        [Description("停机位名称")]
        SpacesName = 13,
        /// <summary>
        /// 停机位位置
        /// </summary>
        [Description("停机位位置")]
        SpacesPosition = 14
    }

    /// <summary>
    /// 滑行道方向类型
    /// </summary>
    public enum LinkTaixWayType
    {
        /// <summary>
        /// 正方向
        /// </summary>
        [Description("正方向")]
        InRoad = 0,
        /// <summary>
        /// 反方向
        /// </summary>
        [Description("反方向")]
        OutRoad = 1
    }

    /// <summary>
    /// 载重类型
    /// </summary>
    public enum LoadType
    {
        /// <summary>
        /// 轻载重
        /// </summary>
        [Description("轻载重")]
        Light = 1,
        /// <summary>
        /// 中载重
        /// </summary>
        [Description("中载重")]
        Middle = 2,
        /// <summary>
        /// 重载重
        /// </summary>
        [Description("重载重")]
        Weight = 3,
        /// <summary>
        /// 超重载重
        /// </summary>
        [Description("超重载重")]
        OverWeight = 4
    }

    /// <summary>
    /// 经度类型
    /// </summary>
    public enum LongitudeType
    {
        /// <summary>
        /// 东经
        /// </summary>
        [Description("E")]
        EastLongitude = 0,
        /// <summary>
        /// 西经
        /// </summary>
        [Description("W")]
        WestLongitude = 1
    }

    /// <summary>
    /// 快捷菜单类型
    /// </summary>
    public enum NvaNodeRightType
    {
        /// <summary>
        /// 新增
        /// </summary>
        [Description("新增")]
        Add = 1,
        /// <summary>
        /// 编辑
        /// </summary>
        [Description("编辑")] Edit = 2,
        /// <summary>
        /// 删除
        /// </summary>
        [Description("删除")] Delete = 3,
        /// <summary>
        /// 新增以及删除
        /// </summary>
        [Description("新增-删除")] AddWithDelete = 4,
        /// <summary>
        /// 编辑和删除
        /// </summary>
        [Description("编辑-删除")] EditWithDelete = 5,
        /// <summary>
        /// 编辑和新建
        /// </summary>
        [Description("新增-编辑")] AddWithEdit = 6,
        /// <summary>
        /// 所有
        /// </summary>
        [Description("新增-编辑-删除")] All = 7,
        /// <summary>
        /// 特殊的右键菜单用于用户结构设置单独使用
        /// </summary>
        [Description("特殊的右键菜单用于用户结构设置单独使用")] UserSoecialRight = 8,
        /// <summary>
        /// 不显示
        /// </summary>
        [Description("无")]
        None = 9,
    }

    /// <summary>
    /// 结构树的根节点
    /// </summary>
    public enum NvaRootNodesEnum
    {
        /// <summary>
        /// 置顶的根
        /// </summary>
        [Description("置顶用户")] TopUser = 1,
        /// <summary>
        /// 不可编辑
        /// </summary>
        [Description("公共数据")]
        CommonData = 2,

        /// <summary>
        /// 可编辑
        /// </summary>
        [Description("训练计划编辑")]
        TrainPlanEdit
    }

    /// <summary>
    /// 操作数据库表类型
    /// </summary>
    public enum OperateTableType
    {
        /// <summary>
        /// 请选择
        /// </summary>
        None = 0,
        /// <summary>
        /// 点信息
        /// </summary>
        [Description("点信息更新颜色和图层")] Point = 1,
        /// <summary>
        /// 滑行道信息
        /// </summary>
        [Description("滑行道更新颜色和图层")] Road = 2,
        /// <summary>
        /// 停机位
        /// </summary>
        [Description("停机位更新颜色和图层")] Stands = 3,
        /// <summary>
        /// 转弯半径信息
        /// </summary>
        [Description("转弯半径更新颜色和图层")] Turning = 4,
        /// <summary>
        /// 停车位
        /// </summary>
        [Description("停车位更新颜色和图层")] Park = 5,
        /// <summary>
        /// 灯信息
        /// </summary>
        [Description("灯信息更新颜色和图层")] Lamp = 6,
        /// <summary>
        /// 灯线信息
        /// </summary>
        [Description("灯线信息更新颜色和图层")] LampLine = 7,
        /// <summary>
        /// 空中点信息
        /// </summary>
        [Description("空中点信息更新颜色和图层")] PointAir = 8,
        /// <summary>
        /// 空中线信息
        /// </summary>
        [Description("空中线信息更新颜色和图层")] LineAir = 9,
        /// <summary>
        /// 空中面信息
        /// </summary>
        [Description("空中面信息更新颜色和图层")] MapAir = 10,
        /// <summary>
        /// 场监点信息
        /// </summary>
        [Description("场监点信息更新颜色和图层")] OversightPoint = 11,
        /// <summary>
        /// 场监面信息
        /// </summary>
        [Description("场监面信息更新颜色和图层")] OversightMap = 12
    }

    /// <summary>
    /// 数据库操作类型
    /// </summary>
    public enum OperateType
    {
        /// <summary>
        /// 增加
        /// </summary>
        [Description("新增")]
        Add = 1,
        /// <summary>
        /// 修改
        /// </summary>
        [Description("修改")]
        Modify = 2,
        /// <summary>
        /// 删除
        /// </summary>
        [Description("删除")]
        Delete = 3,
        /// <summary>
        /// 撤销
        /// </summary>
        [Description("撤销")]
        Cancle = 4,
        /// <summary>
        /// 保存
        /// </summary>
        [Description("保存")]
        Save = 5,
        /// <summary>
        /// 查看
        /// </summary>
        [Description("查看")]
        ReadOnly = 6,
        /// <summary>
        /// 编辑
        /// </summary>
        [Description("编辑")]
        Edit = 7,
        /// <summary>
        /// 拷贝
        /// </summary>
        [Description("拷贝")]
        Copy = 8
    }

    /// <summary>
    /// 热点标识
    /// </summary>
    public enum OperationFlagType
    {
        /// <summary>
        /// 手动
        /// </summary>
        [Description("手动")]
        Manual = 0,
        /// <summary>
        /// 自动
        /// </summary>
        [Description("自动")]
        Auto = 1
    }

    /// <summary>
    /// 进出口枚举
    /// </summary>
    [Description("点类型")]
    public enum POPointType
    {
        /// <summary>
        /// 出口
        /// </summary>
        [Description("出口")]
        Out = 1,
        /// <summary>
        /// 进口
        /// </summary>
        [Description("进口")]
        Get = 2
    }

    /// <summary>
    /// 进离场类型
    /// </summary>
    public enum ProcTypeEnum
    {
        /// <summary>
        /// 离场
        /// </summary>
        [Description("离场")] Departure = 1,
        /// <summary>
        /// 进场
        /// </summary>
        [Description("进场")] Arrival = 2

    }

    /// <summary>
    /// 推行车类型
    /// </summary>
    public enum PullType
    {
        /// <summary>
        /// 抱轮式推行
        /// </summary>
        [Description("抱轮式推行")]
        LockPull = 1,
        /// <summary>
        /// 抱轮式拖行
        /// </summary>
        [Description("抱轮式拖行")]
        LockDrag = 2,
        /// <summary>
        /// 连杆式推行
        /// </summary>
        [Description("连杆式推行")]
        LinkPull = 3,
        /// <summary>
        /// 连杆式拖行
        /// </summary>
        [Description("连杆式拖行")]
        LinkDrag = 4
    }

    /// <summary>
    /// 快捷操作键类型
    /// </summary>
    public enum QuickCommandKeyType
    {
        /// <summary>
        /// F1
        /// </summary>
        [Description("F1")]
        F1 = 1,
        /// <summary>
        /// F2
        /// </summary>
        [Description("F2")]
        F2 = 2,
        /// <summary>
        /// F3
        /// </summary>
        [Description("F3")]
        F3 = 3,
        /// <summary>
        /// F4
        /// </summary>
        [Description("F4")]
        F4 = 4,
        /// <summary>
        /// F5
        /// </summary>
        [Description("F5")]
        F5 = 5,
        /// <summary>
        /// F6
        /// </summary>
        [Description("F6")]
        F6 = 6,
        /// <summary>
        /// F7
        /// </summary>
        [Description("F7")]
        F7 = 7,
        /// <summary>
        /// F8
        /// </summary>
        [Description("F8")]
        F8 = 8,
        /// <summary>
        /// F9
        /// </summary>
        [Description("F9")]
        F9 = 9,
        /// <summary>
        /// F10
        /// </summary>
        [Description("F10")]
        F10 = 10,
        /// <summary>
        /// F11
        /// </summary>
        [Description("F11")]
        F11 = 11,
        /// <summary>
        /// F12
        /// </summary>
        [Description("F12")]
        F12 = 12
    }

    /// <summary>
    /// 雷达盲区扇区类型
    /// </summary>
    public enum RadarExtendType
    {
        /// <summary>
        /// 盲区
        /// </summary>
        [Description("盲区")]
        BlindArea = 1,
        /// <summary>
        /// 最低引导扇区
        /// </summary>
        [Description("最低引导扇区")]
        LowestBootSector = 2
    }

    /// <summary>
    /// 航空气象参考气压类型
    /// </summary>
    public enum ReferencePressureType
    {
        /// <summary>
        /// 场压
        /// </summary>
        [Description("场压")]
        QFE = 0,

        /// <summary>
        /// 修正海平面气压
        /// </summary>
        [Description("修正海平面气压")]
        QNH = 1,

        /// <summary>
        /// 标准海平面气压
        /// </summary>
        [Description("标准海平面气压")]
        QNE = 2
    }

    /// <summary>
    /// 环绕方向
    /// </summary>
    public enum RotationType
    {
        /// <summary>
        /// 逆时针
        /// </summary>
        [Description("逆时针")]
        AntiClockWise = 0,

        /// <summary>
        /// 顺时针
        /// </summary>
        [Description("顺时针")]
        ClockWise = 1
    }

    /// <summary>
    /// 航路航线类型
    /// </summary>
    [Description("航路航线类型")]
    public enum RouteInfoType
    {
        /// <summary>
        /// 离场程序
        /// </summary>
        [Description("离场程序")] DP = 1,
        /// <summary>
        /// 进场程序
        /// </summary>
        [Description("进场程序")] MP = 2,
        /// <summary>
        /// 复飞程序
        /// </summary>
        [Description("复飞程序")] GOP = 3,
        /// <summary>
        /// 等待程序
        /// </summary>
        [Description("等待程序")] WP = 4,
        /// <summary>
        /// 航线
        /// </summary>
        [Description("航线")] Route = 5,
        /// <summary>
        /// 起落航线
        /// </summary>
        [Description("起落航线")] TLR = 6,
        /// <summary>
        /// 扇区
        /// </summary>
        [Description("扇区")] Sector = 7,
        /// <summary>
        /// 告警区域
        /// </summary>
        [Description("告警区域")] AlarmArea = 8,
        /// <summary>
        /// 延长线
        /// </summary>
        [Description("延长线")] EL = 9,
        /// <summary>
        /// 进近程序
        /// </summary>
        [Description("进近程序")] AP = 10
    }

    /// <summary>
    /// 航路点类型枚举
    /// </summary>
    public enum RoutePointTypeEnum
    {
        /// <summary>
        /// A
        /// </summary>
        [Description("A")]
        A = 1,
        /// <summary>
        /// B
        /// </summary>
        [Description("B")]
        B = 2,
        /// <summary>
        /// C
        /// </summary>
        [Description("C")]
        C = 3,
        /// <summary>
        /// D
        /// </summary>
        [Description("D")]
        D = 4,
        /// <summary>
        /// E
        /// </summary>
        [Description("E")]
        E = 5,
        /// <summary>
        /// H
        /// </summary>
        [Description("H")]
        H = 6,
        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他")]
        Other = 7
    }

    /// <summary>
    /// 航路类型
    /// </summary>
    public enum RtaFlagType
    {
        /// <summary>
        /// 危险区
        /// </summary>
        [Description("危险区")]
        DAIW = 1,

        /// <summary>
        /// 空中禁区
        /// </summary>
        [Description("空中禁区")]
        RAIW = 2,

        /// <summary>
        /// 军方空域
        /// </summary>
        [Description("军方空域")]
        MAIW = 3,

        /// <summary>
        /// 炮射区
        /// </summary>
        [Description("炮射区")]
        SPTW = 4,
        
        /// <summary>
        /// NTZ区域
        /// </summary>
        [Description("NTZ区域")]
        NTZ = 5
    }

    /// <summary>
    /// 跑道片段类型
    /// </summary>
    public enum RunwaySegType
    {
        /// <summary>
        /// 跑道头
        /// </summary>
        [Description("跑道头")] RunwayHead = 0,
        /// <summary>
        /// 跑道中
        /// </summary>
        [Description("跑道中")] RunwayMiddle = 1,
        /// <summary>
        /// 跑道尾
        /// </summary>
        [Description("跑道尾")] RunwayEnd = 2
    }

    /// <summary>
    /// 季节类型
    /// </summary>
    public enum SeasonType
    {
        /// <summary>
        /// 春天
        /// </summary>
        [Description("春")]
        Spring = 1,
        /// <summary>
        /// 夏天
        /// </summary>
        [Description("夏")]
        Summer = 2,
        /// <summary>
        /// 秋天
        /// </summary>
        [Description("秋")]
        Autumn = 3,
        /// <summary>
        /// 冬天
        /// </summary>
        [Description("冬")]
        Winter = 4
    }

    /// <summary>
    /// 扇区类型
    /// </summary>
    public enum SectorType
    {
        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他")]
        Other = 0,
        /// <summary>
        /// 机场管制
        /// </summary>
        [Description("机场管制")]
        Aerodrome = 1,
        /// <summary>
        /// 地面管制
        /// </summary>
        [Description("地面管制")]
        Ground = 2,
        /// <summary>
        /// 放行管制
        /// </summary>
        [Description("放行管制")]
        Release = 3,
        /// <summary>
        /// 机坪管制
        /// </summary>
        [Description("机坪管制")]
        Transaction = 4,
        /// <summary>
        /// 进近管制
        /// </summary>
        [Description("进近管制")]
        Approach = 5,
        /// <summary>
        /// 区域管制
        /// </summary>
        [Description("区调管制")]
        Area = 6
    }

    /// <summary>
    /// 避险车道类型
    /// </summary>
    public enum SlideType
    {
        [Description("一边")]
        OneSide = 0,
        [Description("五边")]
        FiveSide = 1
    }

    /// <summary>
    /// 状态枚举
    /// </summary>
    public enum StateType
    {
        /// <summary>
        /// 没改变
        /// </summary>
        [Description("没改变")]
        NoChange = 1,
        /// <summary>
        /// 新增
        /// </summary>
        [Description("新增")]
        Add = 2,
        /// <summary>
        /// 修改
        /// </summary>
        [Description("修改")]
        Modify = 3,
        /// <summary>
        /// 删除
        /// </summary>
        [Description("删除")]
        Delete = 4
    }

    /// <summary>
    /// 侧偏移方向枚举
    /// </summary>
    public enum SwerveTypeEnum
    {
        /// <summary>
        /// 保持
        /// </summary>
        [Description("保持")]
        Keep = 0,
        /// <summary>
        /// 左转
        /// </summary>
        [Description("左")]
        Left = 1,
        /// <summary>
        /// 右转
        /// </summary>
        [Description("右")]
        Right = 2
    }

    /// <summary>
    /// 切线类型枚举
    /// </summary>
    public enum TangentPlaneTypeEnmu
    {
        /// <summary>
        /// 切
        /// </summary>
        [Description("切")]
        Cutting = 0,
        /// <summary>
        /// 过
        /// </summary>
        [Description("过")]
        Cross = 1
    }
    /// <summary>
    /// 输入类型
    /// </summary>
    public enum TextInputType
    {
        [Description("不控制输入")]
        NotControl = 1,
        [Description("任意数字")]
        Number = 2,
        [Description("非负数")]
        UnsignNumber = 4,
        [Description("正数")]
        PositiveNumber = 8,
        [Description("整数")]
        Integer = 16,
        [Description("非负整数")]
        PositiveInteger = 32,
        [Description("正则验证")]
        Regex = 64,

        /// <summary>
        /// 颜色控件
        /// </summary>
        [Description("颜色控件")]
        ColorCt = 128

    }

    /// <summary>
    /// 时间段枚举
    /// </summary>
    [Description("时间段")]
    public enum TimePeriodType
    {
        /// <summary>
        /// 拂晓
        /// </summary>
        [Description("拂晓")]
        Daybreak = 1,
        /// <summary>
        /// 白天
        /// </summary>
        [Description("白天")]
        Daytime = 2,
        /// <summary>
        /// 黄昏
        /// </summary>
        [Description("黄昏")]
        Dusk = 3,
        /// <summary>
        /// 夜晚
        /// </summary>
        [Description("夜晚")]
        Night = 4
    }

    /// <summary>
    /// 置顶用户类型
    /// </summary>
    public enum TopUserTypeEnum
    {
        /// <summary>
        /// 机场
        /// </summary>
        [Description("机场")]
        Airport = 1,
        /// <summary>
        /// 空域
        /// </summary>
        [Description("空域")]
        Airspace = 2,
        /// <summary>
        /// 其他
        /// </summary>
        [Description("其他")]
        Other = 3
    }

    /// <summary>
    /// 起落架类型
    /// </summary>
    public enum UndercarriageType
    {
        /// <summary>
        /// 前三点式
        /// </summary>
        [Description("前三点式")]
        PreGear = 1,
        /// <summary>
        /// 后三点式
        /// </summary>
        [Description("后三点式")]
        BackGear = 2
    }

    /// <summary>
    /// 单位配置类型
    /// </summary> 
    public enum UnitConfigType
    {
        /// <summary>
        /// 米制
        /// </summary>
        MetricSystem = 0,
        /// <summary>
        /// 英制
        /// </summary>
        BritishSystem = 1,
        /// <summary>
        /// 混合单位
        /// </summary>
        MixedSystem = 2
    }

    /// <summary>
    /// 单位数据类型
    /// </summary>
    public enum UnitDataType
    {
        [Description("值")]
        VALUE=0,
        [Description("量")]
        AMOUNT=1
    }

    /// <summary>
    /// 单位类型
    /// </summary>
    [Description("单位")]
    public enum UnitDistanceType
    {
        /// <summary>
        /// 米
        /// </summary>
        [Description("米|1")]
        M = 0,
        /// <summary>
        /// 公里
        /// </summary>
        [Description("千米|1000")]
        Km = 1,
        /// <summary>
        /// 英尺
        /// </summary>
        [Description("英尺|0.304794")]
        Ft = 2,
        /// <summary>
        /// 英里
        /// </summary>
        [Description("英里|1609.31")]
        Mi = 3,
        /// <summary>
        /// 海里
        /// </summary>
        [Description("海里|1853")]
        Kt = 4
    }

    /// <summary>
    /// 等待方向枚举
    /// </summary>
    [Description("出航方式")]
    public enum WaitDirectionEnum
    {
        /// <summary>
        /// L
        /// </summary>
        [Description("L")]
        L = 1,
        /// <summary>
        /// R
        /// </summary>
        [Description("R")]
        R = 2
    }

    /// <summary>
    /// 尾流类型
    /// </summary>
    public enum WakeFlowType
    {
        /// <summary>
        /// J
        /// </summary>
        [Description("J")]
        Jumbo = 4,
        /// <summary>
        /// H
        /// </summary>
        [Description("H")]
        Heavy = 3,
        /// <summary>
        /// M
        /// </summary>
        [Description("M")] 
        Medium = 2,
        /// <summary>
        /// L
        /// </summary>
        [Description("L")]
        Light = 1
    }

    /// <summary>
    /// 天气内容类型
    /// </summary>
    [Description("内容类型,id不可以修改")]
    public enum WeatherContentType
    {
        /// <summary>
        /// 气温
        /// </summary>
        [Description("气温")]
        Tem = 1,
        /// <summary>
        /// 露点温度
        /// </summary>
        [Description("露点温度")]
        Dew = 2,
        /// <summary>
        /// QNH
        /// </summary>
        [Description("QNH")]
        QNH = 3,
        /// <summary>
        /// QFE
        /// </summary>
        [Description("QFE")]
        QFE = 4,
        /// <summary>
        /// 方向
        /// </summary>
        [Description("方向")]
        Direction = 5,
        /// <summary>
        /// 速度
        /// </summary>
        [Description("速度")]
        Speed = 6,
        /// <summary>
        /// 云量
        /// </summary>
        [Description("云量")]
        CloudCount = 7,
        /// <summary>
        /// 云高
        /// </summary>
        [Description("云高")]
        CloudHeight = 8,
        /// <summary>
        /// 云类型
        /// </summary>
        [Description("云类型")]
        CloudType = 9,
        /// <summary>
        /// 强度
        /// </summary>
        [Description("强度")]
        Strength = 10,
        /// <summary>
        /// 能见度
        /// </summary>
        [Description("能见度")]
        Seen = 11,
        /// <summary>
        /// RVR1
        /// </summary>
        [Description("RVR1")]
        RVR1 = 12,
        /// <summary>
        /// RVR2
        /// </summary>
        [Description("RVR2")]
        RVR2 = 13,
        /// <summary>
        /// RVR3
        /// </summary>
        [Description("RVR3")]
        RVR3 = 14,
        /// <summary>
        /// CB尺寸
        /// </summary>
        [Description("Cb-尺寸")]
        CbSize = 15,
        /// <summary>
        /// 云底高
        /// </summary>
        [Description("云底高")]
        CloudBottomHeight = 16
    }

    /// <summary>
    /// 天气一级菜单
    /// </summary>
    [Description("天气一级菜单,id不可以修改")]
    public enum WeatherFirstLevelType
    {
        /// <summary>
        /// 气温/露点温度
        /// </summary>
        [Description("气温/露点温度")]
        Tem = 1,

        /// <summary>
        /// QNH
        /// </summary>
        [Description("QNH")]
        QNH = 2,

        /// <summary>
        /// 场面风
        /// </summary>
        [Description("场面风")]
        Wind = 3,

        /// <summary>
        /// 云
        /// </summary>
        [Description("云")]
        Cloud = 4,

        /// <summary>
        /// 降雨类天气现象
        /// </summary>
        [Description("降雨类天气现象")]
        RainClass = 5,

        /// <summary>
        /// 视景类天气现象
        /// </summary>
        [Description("视景类天气现象")]
        View = 6,

        /// <summary>
        /// 特殊天气
        /// </summary>
        [Description("特殊天气现象")]
        Special = 7
    }

    /// <summary>
    /// 天气二级菜单
    /// </summary>
    [Description("天气二级菜单,id不可以修改")]
    public enum WeatherSecondLevelType
    {
        /// <summary>
        /// 气温/露点温度
        /// </summary>
        [Description("气温/露点温度")]
        Tem = 1,

        /// <summary>
        /// QNH
        /// </summary>
        [Description("QNH")]
        QNH = 2,

        /// <summary>
        /// 低层风2分钟
        /// </summary>
        [Description("两分钟风")]
        TwoMinuteWind = 3,

        /// <summary>
        /// 低层风5分钟
        /// </summary>
        [Description("五分钟风")]
        FiveMinuteWind = 4,

        /// <summary>
        /// 低层风10分钟
        /// </summary>
        [Description("十分钟风")]
        TenMinuteWind = 5,

        /// <summary>
        /// 阵风
        /// </summary>
        [Description("阵风")]
        GustWind = 6,

        /// <summary>
        /// 低云
        /// </summary>
        [Description("低云")]
        Cloud = 7,

        /// <summary>
        /// 雨
        /// </summary>
        [Description("雨")]
        Rain = 8,

        /// <summary>
        /// 雪
        /// </summary>
        [Description("雪")]
        Snow = 9,

        /// <summary>
        /// 冰雹
        /// </summary>
        [Description("冰雹")]
        Hail = 10,

        /// <summary>
        /// 雾
        /// </summary>
        [Description("雾")]
        Fog = 11,

        /// <summary>
        /// 霾
        /// </summary>
        [Description("霾")]
        Haze = 12,

        /// <summary>
        /// 尘
        /// </summary>
        [Description("尘")]
        Dust = 13,

        /// <summary>
        /// 扬沙
        /// </summary>
        [Description("扬沙")]
        BlowingSand = 14,

        /// <summary>
        /// TS1-积雨云
        /// </summary>
        [Description("TS1-积雨云")]
        TSCb = 15,

        /// <summary>
        /// 平流雾1-能见度&RVR
        /// </summary>
        [Description("平流雾1-能见度&RVR")]
        FogNO = 16,
    }

    /// <summary>
    /// 天气特殊天气类型
    /// </summary>
    public enum WeatherSpecialType
    {
        /// <summary>
        /// 雷暴
        /// </summary>
        [Description("雷暴")]
        Thunderstorm = 1,
        /// <summary>
        /// 平流雾
        /// </summary>
        [Description("平流雾")]
        AdvectionFog = 2,
        /// <summary>
        /// 低空风切变 
        /// </summary>
        [Description("低空风切变")]
        WindShear = 3,
        /// <summary>
        /// 沙暴/尘暴
        /// </summary>
        [Description("沙暴/尘暴")]
        Sand_DustStorm = 4
    }

    /// <summary>
    /// 天气类型
    /// </summary>
    public enum WeatherType
    {
        /// <summary>
        /// 阴天
        /// </summary>
        [Description("阴天")]
        Overcast = 2,
        /// <summary>
        /// 晴天
        /// </summary>
        [Description("晴天")]
        Sunshine = 1
    }

}
