/*
 * Tests EnumHelper's lookups between enum values, names and description texts, and the key/text
 * lists and dictionaries it builds. It uses RotationType, whose members have descriptions, and
 * OperateTableType, whose None member falls back to its name.
 */
using System;
using System.Linq;
using SyleNo.Common.Common.Enums;
using SyleNo.Common.Common.Helper;
using Xunit;

namespace SyleNo.Common.Tests
{
    public class EnumHelperTests
    {
        [Fact]
        public void ValuesNamesAndDescriptionsListAndLookUp()
        {
            Assert.Equal(new[] { 0, 1 }, EnumHelper.GetEnumValueDesDic(typeof(RotationType)).Keys);
            Assert.Equal("顺时针", EnumHelper.GetEnumValueDesDic(typeof(RotationType))[1]);
            Assert.Equal("ClockWise", EnumHelper.GetEumeName(typeof(RotationType), 1));
            Assert.Equal("顺时针", EnumHelper.GetDescription(RotationType.ClockWise));
            Assert.Equal("顺时针", EnumHelper.GetDescription(RotationType.ClockWise, typeof(RotationType)));
            Assert.Equal(RotationType.ClockWise, EnumHelper.GetEnumByDescriptione<RotationType>("顺时针"));

            // The extra pair ("-1", "全部") comes first, ahead of the members in value order.
            var list = EnumHelper.EnumToIBaseDalList1<RotationType>("-1", "全部");
            Assert.Equal(new[] { "-1", "0", "1" }, list.Select(s => s.Key));
            Assert.Equal(new[] { "全部", "逆时针", "顺时针" }, list.Select(s => s.Value));
        }

        [Fact]
        public void AMemberWithoutDescriptionFallsBackToItsName()
        {
            // With no description, the name serves both ways.
            Assert.Equal("None", EnumHelper.GetDescription(OperateTableType.None));
            Assert.Equal(OperateTableType.None, EnumHelper.GetEnumByDescriptione<OperateTableType>("None"));
            // An undefined value such as 9 gives "未识别" instead of throwing.
            Assert.Equal("未识别", EnumHelper.GetDescription((RotationType)9));
            Assert.Equal("未识别", EnumHelper.GetDescription((RotationType)9, typeof(RotationType)));
            // A description that matches no member throws ArgumentException.
            Assert.Throws<ArgumentException>(() => EnumHelper.GetEnumByDescriptione<RotationType>("向上"));
            // The value-to-description map leaves out OperateTableType's 0 member (None), while
            // EnumListDic keeps None, keyed by its name.
            Assert.DoesNotContain(0, EnumHelper.GetEnumValueDesDic(typeof(OperateTableType)).Keys);
            Assert.Equal("None", EnumHelper.EnumListDic<OperateTableType>()["None"]);
        }

        [Fact]
        public void EachListFormTakesItsKeyAndText()
        {
            // The forms differ only in key and text: name and description, description twice,
            // value and name, and value and name again for the no-description form.
            Assert.Equal("ClockWise|顺时针", Pair(EnumHelper.EnumToIBaseDalList<RotationType>()[1]));
            Assert.Equal("顺时针|顺时针", Pair(EnumHelper.EnumToIBaseDalList2<RotationType>()[1]));
            Assert.Equal("1|ClockWise", Pair(EnumHelper.EnumToIBaseDalList3<RotationType>()[1]));
            Assert.Equal("0|None", Pair(EnumHelper.EnumToIBaseDalListNoDescription<OperateTableType>()[0]));
            // The argument adds a first entry with empty text ahead of the members' descriptions.
            Assert.Equal(new object[] { "", "逆时针", "顺时针" }, EnumHelper.EnumIntListDic<RotationType>(-1).Values);
            // A type that is not an enum gives an empty dictionary.
            Assert.Empty(EnumHelper.EnumListDic<int>());
        }

        private static string Pair(SyleNo.Common.InterfaceDal.IBaseDal dal)
        {
            return dal.Key + "|" + dal.Value;
        }
    }
}
