/*
 * Aircraft sound cues by event: default (0), then engine start, engine stop, taxiing, takeoff,
 * flight, landing and flyover, numbered 1 to 7.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AircraftVoiceType
    {
        [Description("默认")] Default = 0,
        [Description("启动引擎")] StartEngine = 1,
        [Description("关闭引擎")] StopEngine = 2,
        [Description("滑行")] Slide = 3,
        [Description("起飞")] TakeOff = 4,
        [Description("飞行")] Fly = 5,
        [Description("着陆")] Land = 6,
        [Description("飞越")] Cross = 7
    }
}
