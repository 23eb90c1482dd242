/*
 * Engine kinds, each with a Chinese Description: turbojet (1), turbofan (2) and piston (3).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum EngineType
    {
        [Description("涡轮喷气")]
        TurboJets = 1,
        [Description("涡轮风扇")]
        TurboFan = 2,
        [Description("活塞式")]
        Piston = 3
    }
}
