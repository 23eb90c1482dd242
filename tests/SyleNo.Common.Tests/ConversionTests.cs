/*
 * Exercises the general conversion helpers: Convert's parsing with default fallbacks,
 * DataRow-to-object mapping, several deep-copy and property-copy extension methods, JSON and
 * binary serialization, two custom JSON converters, a null-aware format provider and expression
 * combinators. Stand is the shared sample record: Next lets tests build chains and reference
 * cycles, Tags and Codes test list and array copying, and the static Shared field lets the copy
 * tests check that static state is left alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using SyleNo.Common.Common;
using SyleNo.Common.Common.Converter;
using SyleNo.Common.Common.Enums;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.CustomFormatter;
using SyleNo.Common.Model.NvaTree;
using Xunit;

namespace SyleNo.Common.Tests
{
    public class ConversionTests
    {
        /// <summary>
        /// Marked [Serializable] for the binary and stream-based copies.
        /// </summary>
        [Serializable]
        public class Stand
        {
            public string Name { get; set; }
            public int Number { get; set; }
            public BoolType Enabled { get; set; }
            public int? Gate { get; set; }
            public List<string> Tags { get; set; }
            public string[] Codes { get; set; }
            public Stand Next { get; set; }
            public static Stand Shared;
        }

        /// <summary>
        /// Has only Name and Next in common with Stand, so copying into it works by property name
        /// across different types.
        /// </summary>
        public class StandView
        {
            public string Name { get; set; }
            public Stand Next { get; set; }
        }

        public class Flags
        {
            /// <summary>
            /// BoolConverter writes true as 1 and reads 0 back as false; MyDateTimeConverter writes
            /// a fixed year-month-day hour:minute:second text, as JsonAndBinaryRoundTrip expects.
            /// </summary>
            [JsonConverter(typeof(BoolConverter))]
            public bool Active { get; set; }

            [JsonConverter(typeof(MyDateTimeConverter))]
            public DateTime Time { get; set; }
        }

        [Fact]
        public void ValuesConvertAndFallBackToTheirDefaults()
        {
            Assert.Equal(12, Convert.ToInt("12"));
            // Unparseable or empty text gives 0 from ToInt, but null from ToIntOrNull.
            Assert.Equal(0, Convert.ToInt("abc"));
            Assert.Equal(0, Convert.ToInt(""));
            Assert.Null(Convert.ToIntOrNull(""));
            // ToInt(text, fromBase, toBase) changes base: 5 in base 10 is 101 in base 2,
            // left-padded with zeros to eight digits.
            Assert.Equal("00000101", Convert.ToInt("5", 10, 2));
            Assert.Equal(2.5, Convert.ToDouble("2.5"));
            Assert.Equal(new byte[] { 1, 2, 3 }, Convert.FromBase64String(Convert.ToBase64String(new byte[] { 1, 2, 3 })));
            Assert.Equal("跑道", Convert.BytesToString(Convert.StringToBytes("跑道")));
            // The first four bytes are read little-endian: 2 + 1×256 = 258, and the fifth byte is
            // ignored.
            Assert.Equal(258, Convert.BytesToInt(new byte[] { 2, 1, 0, 0, 9 }));
            Assert.Equal(7, Convert.ConvertTo<int>("7"));
            Assert.Equal(2.5, Convert.ConvertTo<double>("2.5"));
            Assert.Equal(2.5, Convert.ConvertObject(2.5, typeof(double)));
            Assert.Equal(7, Convert.ConvertTo<int?>("7"));
            Assert.Equal("00000011", Convert.ToInt("3", 10, 2));
            // ConvertObject parses enum names, turns empty text into null for a nullable enum, and
            // turns DBNull into the target's default, 0 for int.
            Assert.Equal(BoolType.Yes, Convert.ConvertObject("Yes", typeof(BoolType)));
            Assert.Null(Convert.ConvertObject("", typeof(BoolType?)));
            Assert.Equal(0, Convert.ConvertObject(DBNull.Value, typeof(int)));
            Assert.Equal(5, "5".ToInt32());
            Assert.Equal(0, DBNull.Value.ToInt32());
            // Each element converts on its own, so "x" becomes 0 without failing the array.
            Assert.Equal(new[] { 1, 0 }, new[] { "1", "x" }.ConvertToInt32());
            // "1" is read as the enum's numeric value, giving Yes.
            Assert.Equal(BoolType.Yes, "1".ToEnum<BoolType>());
            Assert.Equal("是", BoolType.Yes.GetDescription());
            // Takes a Type and is true when the object is that type or derives from it; a base
            // object is not an instance of the derived type.
            Assert.True(new NvaTreeConfigs().IsInstanceOfType(typeof(NvaTreeNodeBase)));
            Assert.False(new NvaTreeNodeBase().IsInstanceOfType(typeof(NvaTreeConfigs)));
        }

        [Fact]
        public void DataRowsBecomeRecords()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Number", typeof(int));
            table.Columns.Add("Enabled");
            table.Columns.Add("Gate", typeof(int));
            table.Rows.Add("A1", 3, "Yes", DBNull.Value);
            table.Rows.Add("A2", 4, DBNull.Value, 5);

            // D2E maps columns to properties by name: "Yes" text parses into the enum, DBNull in
            // Gate gives a null int?, and DBNull in Enabled on the second row leaves the enum at
            // its default.
            Stand stand = Convert.D2E<Stand>(table.Rows[0]);
            Assert.Equal(default(BoolType), Convert.D2E<Stand>(table.Rows[1]).Enabled);

            Assert.Equal("A1", stand.Name);
            Assert.Equal(3, stand.Number);
            Assert.Equal(BoolType.Yes, stand.Enabled);
            Assert.Null(stand.Gate);
        }

        [Fact]
        public void ObjectsDeepCopy()
        {
            Stand source = new Stand { Name = "A1", Number = 1, Next = new Stand { Name = "A2" } };

            // Each of the four copy methods must build a separate Next object rather than share
            // the source's.
            foreach (Stand copy in new[] { source.CloneObjectByStream(), source.DeepCopyByReflection(), (Stand)source.CloneObject(), source.CloneObjectByType() })
            {
                Assert.NotSame(source.Next, copy.Next);
                Assert.Equal("A2", copy.Next.Name);
                Assert.Equal("A1", copy.Name);
            }
            source.Tags = new List<string> { "T" };
            // Stream cloning copies the list's contents into a new list.
            Assert.Equal(new[] { "T" }, source.CloneObjectByStream().Tags);
            Assert.NotSame(source.Tags, source.CloneObjectByStream().Tags);

            Stand target = new Stand { Name = "B", Tags = new List<string> { "old" } };
            List<string> tags = target.Tags;
            // ObjSetNewObj fills existing collections: target keeps its own Tags list, and its old
            // contents are replaced by the source's.
            target.ObjSetNewObj(source);
            Assert.Equal("A1", target.Name);
            Assert.Same(tags, target.Tags);
            Assert.Equal(new[] { "T" }, target.Tags);

            Stand kept = new Stand { Name = "B", Number = 9 };
            // Listed names are skipped, so Name stays "B" while Number is copied from source.
            kept.ObjSetNewObjExpectProperties(source, new List<string> { "Name", "Next", "Tags" });
            Assert.Equal("B", kept.Name);
            Assert.Equal(1, kept.Number);
            // Target and source share one list here; copying with no exclusions must not empty it,
            // so it still holds "T".
            Stand sharing = new Stand { Tags = source.Tags };
            sharing.ObjSetNewObjExpectProperties(source, null);
            Assert.Equal(new[] { "T" }, sharing.Tags);

            StandView view = new StandView();
            // Works across types: StandView receives Next with Name "A2".
            view.ObjSetNewObj(source);
            Assert.Equal("A2", view.Next.Name);

            Stand shared = new Stand();
            Stand.Shared = shared;
            // loop and loop.Next point at each other; each copy must rebuild that cycle among the
            // new objects (copy.Next.Next is copy) instead of recursing endlessly, give arrays new
            // instances, and leave the static Shared field as it was.
            Stand loop = new Stand { Name = "L1", Codes = new[] { "C" }, Tags = new List<string> { "T" } };
            loop.Next = new Stand { Name = "L2", Next = loop };
            foreach (Stand copy in new[] { loop.DeepCopyByReflection(), (Stand)loop.CloneObject(), loop.CloneObjectByType() })
            {
                Assert.Same(copy, copy.Next.Next);
                Assert.Equal("L2", copy.Next.Name);
                Assert.Equal(new[] { "C" }, copy.Codes);
                Assert.NotSame(loop.Codes, copy.Codes);
                Assert.Equal(new[] { "T" }, copy.Tags);
            }
            Assert.Same(shared, Stand.Shared);
        }

        [Fact]
        public void JsonAndBinaryRoundTrip()
        {
            Stand stand = new Stand { Name = "A1", Number = 2, Next = new Stand { Name = "A2" } };

            // The All variants keep type names, so NodeData, held as an object, comes back as a
            // Stand.
            Assert.Equal("A2", JsonHelper.ConvertToObjectAll<Stand>(JsonHelper.ConvertToStringAll(stand)).Next.Name);
            Assert.Equal("A2", ((Stand)JsonHelper.ConvertToObjectAll<NvaTreeConfigs>(JsonHelper.ConvertToStringAll(new NvaTreeConfigs { NodeData = stand })).NodeData).Next.Name);
            // A $type naming StringBuilder is rejected with JsonSerializationException, whether it
            // sits in an object-typed property or in a list of object.
            Assert.Throws<JsonSerializationException>(() => JsonHelper.ConvertToObjectAll<NvaTreeConfigs>("{\"NodeData\":{\"$type\":\"System.Text.StringBuilder, mscorlib\"}}"));
            Assert.Throws<JsonSerializationException>(() => JsonHelper.ConvertToListAll<object>("[{\"$type\":\"System.Text.StringBuilder, mscorlib\"}]"));
            // The plain variants need no type names when the element type is concrete.
            Assert.Equal(2, JsonHelper.ConvertToList<Stand>(JsonHelper.ConvertToString(new[] { stand }))[0].Number);
            Assert.Equal("A2", SerializeHelper.DeserializeWithBinary<Stand>(SerializeHelper.SerializeToBinary(stand)).Next.Name);

            string json = JsonConvert.SerializeObject(new Flags { Active = true, Time = new DateTime(2026, 3, 4, 5, 6, 7) });
            Assert.Equal("{\"Active\":1,\"Time\":\"2026-03-04 05:06:07\"}", json);
            Flags flags = JsonConvert.DeserializeObject<Flags>(json);
            Assert.True(flags.Active);
            Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), flags.Time);
            // 0 reads back as false.
            Assert.False(JsonConvert.DeserializeObject<Flags>("{\"Active\":0}").Active);
        }

        [Fact]
        public void NullCustomFormatWritesNullForMissingValues()
        {
            // A null argument formats as the text "null", while other arguments keep their format,
            // so 1.5 with "0.00" gives "1.50".
            Assert.Equal("null-1.50", string.Format(new NullCustomFormat(), "{0}-{1:0.00}", null, 1.5));
        }

        [Fact]
        public void LambdaExpressionsCombine()
        {
            Expression<Func<int, bool>> positive = i => i > 0;
            // And requires both predicates; False() is an always-false seed, so Or with it accepts
            // only i == 20.
            Func<int, bool> and = positive.And(i => i < 10).Compile();
            Func<int, bool> or = LambdaExtensions.False<int>().Or(i => i == 20).Compile();

            Assert.True(and(5));
            Assert.False(and(15));
            Assert.True(or(20));
            Assert.False(or(5));
            // The True() seed accepts every input.
            Assert.True(LambdaExtensions.True<int>().Compile()(0));
        }
    }
}
