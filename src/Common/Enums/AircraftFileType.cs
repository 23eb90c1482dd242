/*
 * File kinds for an aircraft: voice file (1) and model file (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AircraftFileType
    {
        [Description("声音文件")] VoiceFile = 1,
        [Description("模型文件")] ModelFile = 2
    }
}
