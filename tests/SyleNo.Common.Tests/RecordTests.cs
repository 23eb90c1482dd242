/*
 * Drives the HTTP data helpers and the records' own IBaseDal methods against the service from the
 * shared Service fixture, saving, reading and deleting Stand records and checking each result.
 * Records get fresh ids from ServiceFixture.NewId, and tests that read by condition use unique
 * names, so one test does not see another's rows. Each nested class breaks one link between the
 * ApiName attribute and a service address: an api name with no configured address, no attribute at
 * all, a name used as primary key, and a navigation node. Refusals are checked by exact message,
 * since the helpers word them differently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.Http;
using SyleNo.Common.InterfaceDal;
using SyleNo.Common.Model;
using SyleNo.Common.Model.NvaTree;
using Xunit;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// Joining the Service collection shares the fixture with the other service tests and keeps
    /// these tests from running in parallel with them.
    /// </summary>
    [Collection("Service")]
    public class RecordTests
    {
        /// <summary>
        /// 没有配置接口地址的记录
        /// </summary>
        [ApiName(DefaultApiName = "NoSuchApi", PrimaryKey = "Id")]
        public class Unconfigured : Stand
        {
        }

        /// <summary>
        /// 没有ApiName的记录
        /// </summary>
        public class Unnamed : BaseDal
        {
            public int Id { get; set; }

            /// <summary>
            /// Key is the id as text. With no ApiName attribute, the delete helpers report that no
            /// primary key is set.
            /// </summary>
            public override string Key => Id.ToString();
        }

        /// <summary>
        /// 以名称为主键的记录
        /// </summary>
        [ApiName(DefaultApiName = "Stand", GetDataApiName = "StandGet", PrimaryKey = "Name")]
        public class NamedStand : Stand
        {
            /// <summary>
            /// Key returns Name to match PrimaryKey = Name, so GetData and the deletes address the
            /// record by its name.
            /// </summary>
            public override string Key => Name;
        }

        /// <summary>
        /// 导航树节点,如调用程序一样声明接口名称
        /// </summary>
        [ApiName(DefaultApiName = "Stand", GetDataApiName = "StandGet", GetListApiName = "StandList", PrimaryKey = "Name")]
        public class StandNode : NvaTreeConfigs
        {
        }

        /// <summary>
        /// Length and Opened are set so the read-back can check that decimals and dates survive the
        /// trip through the service.
        /// </summary>
        private static Stand NewStand(string name = "机位")
        {
            return new Stand { Id = ServiceFixture.NewId(), Name = name, Length = 65.5, Opened = new DateTime(2026, 5, 1) };
        }

        /// <summary>
        /// Returns null when the service has no record with the id, as the lookup of -1 shows.
        /// </summary>
        private static Stand Read(int id)
        {
            return (Stand)HttpGetDataHelper.GetData<Stand>(id.ToString()).ResultData;
        }

        /// <summary>
        /// Sorted so that comparisons do not depend on the order in which the service returns rows.
        /// </summary>
        private static int[] Ids(BaseResultEnt result)
        {
            return result.ResultList.Cast<Stand>().Select(s => s.Id).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void SavedRecordsComeBackAndAreDeleted()
        {
            Stand stand = NewStand();

            BaseResultEnt saved = HttpSaveDataHelper.SaveData(stand);
            Assert.True(saved.ResultFlg, saved.ResultMsg);
            Assert.Equal(stand.Id, ((Stand)saved.ResultData).Id);

            // Passing the saved record as the condition narrows the list to that record alone.
            BaseResultEnt read = HttpGetListHelper.GetDataList<Stand>(stand);
            Assert.True(read.ResultFlg);
            Stand back = (Stand)read.ResultList.Single();
            Assert.Equal("机位", back.Name);
            Assert.Equal(65.5, back.Length);
            Assert.Equal(new DateTime(2026, 5, 1), back.Opened);

            BaseResultEnt deleted = HttpDeleteHelper.DeleteData(stand);
            Assert.True(deleted.ResultFlg, deleted.ResultMsg);
            Assert.Null(Read(stand.Id));
        }

        [Fact]
        public void RecordsAreReadByConditionKeyAndApiName()
        {
            // The GUID makes the name unique, so the where-condition matches exactly first and
            // second. Because Ids sorts, the expectation assumes first has the smaller id.
            string name = "读取" + Guid.NewGuid().ToString("N");
            Stand first = NewStand(name);
            Stand second = NewStand(name);
            Stand other = NewStand();
            Assert.True(HttpSaveDataHelper.SaveList(new[] { first, second, other }).ResultFlg);
            string where = "{\"Name\":\"" + name + "\"}";

            Assert.Equal(new[] { first.Id, second.Id }, Ids(HttpGetListHelper.GetDataListByWhere<Stand>(where)));
            Assert.Equal(new[] { first.Id, second.Id }, Ids(HttpGetListHelper.GetDataListByWhere<Stand>("StandList", where)));
            Assert.Contains(other.Id, Ids(HttpGetListHelper.GetDataList<Stand>()));
            Assert.Contains(other.Id, Ids(HttpGetListHelper.GetDataList<Stand>("StandList")));
            // The cast picks the overload that takes a condition record, and a null condition
            // returns every record.
            Assert.Contains(other.Id, Ids(HttpGetListHelper.GetDataList<Stand>((IBaseDal)null)));
            Assert.Equal(new[] { other.Id }, Ids(other.GetDataList<Stand>(other)));
            Assert.Contains(first.Id, Ids(other.GetDataList<Stand>()));
            // An anonymous object is accepted as the condition on a raw service path.
            Assert.Equal(new[] { first.Id }, Ids(HttpResponse<Stand>.GetList("stand/list", new { first.Id })));

            Assert.Equal(second.Id, Read(second.Id).Id);
            // GetDataByWhere returns a single record; with two matches, first is expected.
            Assert.Equal(first.Id, ((Stand)HttpGetDataHelper.GetDataByWhere<Stand>(where).ResultData).Id);
            Assert.Equal(first.Id, ((Stand)HttpGetDataHelper.GetDataByWhere<Stand>("StandGet", where).ResultData).Id);
            Assert.Equal(other.Id, ((Stand)other.GetData<Stand>(other.Key).ResultData).Id);
            Assert.Equal(other.Id, ((Stand)HttpResponse<Stand>.GetModel("stand/get", new { other.Id }).ResultData).Id);

            // A missing record is not an error: the flag stays true and the data is null.
            BaseResultEnt none = HttpGetDataHelper.GetData<Stand>("-1");
            Assert.True(none.ResultFlg);
            Assert.Null(none.ResultData);
        }

        [Fact]
        public void AModelWithoutUrlIsRefused()
        {
            Unconfigured stand = new Unconfigured { Id = ServiceFixture.NewId(), Name = "无接口" };

            // An api name with no configured address is refused. The static helpers and the record
            // methods report it with different texts, and each text is checked exactly.
            Assert.Equal("请求接口为空！", HttpGetListHelper.GetDataList<Unconfigured>().ResultMsg);
            Assert.Equal("请求接口为空！", HttpGetListHelper.GetDataList<Unconfigured>(stand).ResultMsg);
            Assert.Equal("请求接口为空！", HttpGetListHelper.GetDataListByWhere<Unconfigured>("{}").ResultMsg);
            Assert.Equal("请求接口为空！", HttpGetListHelper.GetDataList<Stand>("NoSuchApi").ResultMsg);
            Assert.Equal("请求接口为空！", HttpGetDataHelper.GetData<Unconfigured>("1").ResultMsg);
            Assert.Equal("请求接口为空！", HttpGetDataHelper.GetDataByWhere<Stand>("NoSuchApi", "{}").ResultMsg);
            Assert.Equal("请求接口为空！", stand.GetData<Unconfigured>("1").ResultMsg);
            Assert.Equal("请求接口为空！", HttpSaveDataHelper.SaveData(stand).ResultMsg);
            Assert.Equal("请求接口为空！", HttpSaveDataHelper.SaveList(new[] { stand }).ResultMsg);
            Assert.False(HttpSaveDataHelper.SaveDataList("NoSuchApi", "[]", out string msg));
            Assert.Equal("请求接口为空!", msg);
            Assert.Equal("没有配置保存接口!", stand.SaveData(stand).ResultMsg);
            Assert.Equal("没有配置接口地址!", stand.SaveList(new[] { stand }).ResultMsg);
            Assert.Equal("请求接口为空！", HttpDeleteHelper.DeleteData(stand).ResultMsg);
            Assert.Equal("请求接口为空！", HttpDeleteHelper.DeleteList(new List<IBaseDal> { stand }).ResultMsg);
            Assert.Equal("请求接口为空！", stand.DeleteList(new List<IBaseDal> { stand }).ResultMsg);
            // None of the refused saves stored anything.
            Assert.Null(Read(stand.Id));

            // Without an ApiName, the list helper returns null instead of a result object, the
            // single-record helper reports a read failure, and both deletes report a missing
            // primary key.
            Assert.Null(HttpGetListHelper.GetDataList<Unnamed>());
            Assert.Equal("获取数据失败！", HttpGetDataHelper.GetData<Unnamed>("1").ResultMsg);
            Assert.Equal("没有设置主键!", HttpDeleteHelper.DeleteData(new Unnamed()).ResultMsg);
            Assert.Equal("没有设置主键!", new Unnamed().DeleteData(new Unnamed()).ResultMsg);
        }

        [Fact]
        public void TheServicesRefusalReachesTheCaller()
        {
            // Malformed JSON reaches the service, which refuses it with code 1004. The helpers
            // pass that code on together with a message.
            BaseResultEnt list = HttpGetListHelper.GetDataListByWhere<Stand>("{not json");
            Assert.False(list.ResultFlg);
            Assert.Equal(1004, list.ReturnCode);
            Assert.False(string.IsNullOrEmpty(list.ResultMsg));

            BaseResultEnt save = HttpSaveDataHelper.SaveData<Stand>("Stand", "{not json");
            Assert.False(save.ResultFlg);
            Assert.Equal(1004, save.ReturnCode);

            Assert.False(HttpDeleteHelper.DeleteData("{not json", "Stand").ResultFlg);
            // The last path segment names the operation, and an unknown one is refused by that
            // name.
            Assert.False(HttpResponse<Stand>.Update("stand/unknown", "{}", out string msg));
            Assert.Equal("不支持的操作: unknown", msg);
        }

        [Fact]
        public void EverySaveFormStoresItsRecords()
        {
            // Seven records, one per save form, so finding each record afterwards shows that its
            // own save path stored it.
            Stand[] stands = Enumerable.Range(0, 7).Select(i => NewStand("保存" + i)).ToArray();

            Assert.True(HttpSaveDataHelper.SaveData(stands[0], "Stand").ResultFlg);
            Assert.True(HttpSaveDataHelper.SaveData<Stand>("Stand", JsonConvert.SerializeObject(stands[1])).ResultFlg);
            Assert.True(HttpSaveDataHelper.SaveDataList<Stand>("Stand", JsonConvert.SerializeObject(new[] { stands[2] })).ResultFlg);
            Assert.True(HttpSaveDataHelper.RestoreData<Stand>("Stand", JsonConvert.SerializeObject(new[] { stands[3] })).ResultFlg);
            Assert.True(HttpSaveDataHelper.SaveDataList("Stand", JsonConvert.SerializeObject(new[] { stands[4] }), out string msg), msg);
            Assert.Equal("操作成功", msg);
            Assert.True(stands[5].SaveData(stands[5]).ResultFlg);
            BaseResultEnt list = stands[6].SaveList(new[] { stands[6] });
            Assert.True(list.ResultFlg);
            Assert.Equal(stands[6].Id, ((Stand)list.ResultList.Single()).Id);

            foreach (Stand stand in stands)
            {
                Assert.Equal(stand.Name, Read(stand.Id).Name);
            }

            stands[0].Name = "改名";
            // Update on the save path changes the existing record, and Single confirms that no
            // second row was added.
            Assert.True(HttpResponse<Stand>.Update("stand/save", stands[0], out msg));
            Assert.Equal("改名", Read(stands[0].Id).Name);
            Assert.Single(HttpGetListHelper.GetDataList<Stand>(stands[0]).ResultList);
        }

        [Fact]
        public void ARecordThatFailsVerifyIsNotSent()
        {
            // An empty name fails the record's verification, so every save form returns the
            // verification message and the record is never stored.
            Stand stand = NewStand("");

            Assert.Equal("保存失败,数据校验没有通过:名称不能为空!", HttpSaveDataHelper.SaveData(stand).ResultMsg);
            Assert.Equal("保存失败,数据校验没有通过:名称不能为空!", HttpSaveDataHelper.SaveData(stand, "Stand").ResultMsg);
            Assert.Equal("保存失败,数据校验没有通过:名称不能为空!", stand.SaveData(stand).ResultMsg);
            Assert.Null(Read(stand.Id));
        }

        [Fact]
        public void EveryDeleteFormRemovesItsRecords()
        {
            Stand[] stands = Enumerable.Range(0, 6).Select(i => NewStand("删除" + i)).ToArray();
            Assert.True(HttpSaveDataHelper.SaveList(stands).ResultFlg);

            // The six deletes cover a list, a list with an api name, a raw JSON condition and the
            // record's own two methods. Each is confirmed by reading its id back as null.
            Assert.True(HttpDeleteHelper.DeleteList(new List<IBaseDal> { stands[0], stands[1] }).ResultFlg);
            Assert.True(HttpDeleteHelper.DeleteList(new List<IBaseDal> { stands[2] }, "Stand").ResultFlg);
            Assert.True(HttpDeleteHelper.DeleteData("{\"Id\":" + stands[3].Id + "}", "Stand").ResultFlg);
            Assert.True(stands[4].DeleteData(stands[4]).ResultFlg);
            Assert.True(stands[5].DeleteList(new List<IBaseDal> { stands[5] }).ResultFlg);

            // The primary key here is the name, so reading and deleting go by name. The generated
            // name keeps it from clashing with other records.
            NamedStand named = new NamedStand { Id = ServiceFixture.NewId(), Name = "名称" + ServiceFixture.NewId() };
            Assert.True(named.SaveData(named).ResultFlg);
            Assert.Equal(named.Id, ((Stand)named.GetData<NamedStand>(named.Name).ResultData).Id);
            Assert.True(named.DeleteData(named).ResultFlg);
            Assert.Null(Read(named.Id));

            foreach (Stand stand in stands)
            {
                Assert.Null(Read(stand.Id));
            }

            // 编号1与每条记录的State(1)相同,只删除编号为1的记录
            Stand[] three = { new Stand { Id = 1, Name = "一号" }, NewStand("二号"), NewStand("三号") };
            Assert.True(HttpSaveDataHelper.SaveList(three).ResultFlg);
            Assert.True(HttpDeleteHelper.DeleteList(new List<IBaseDal> { three[0] }).ResultFlg);
            // Read returns null for the deleted record, so ?. leaves null in its slot while the
            // other two keep their names.
            Assert.Equal(new[] { null, "二号", "三号" }, three.Select(s => Read(s.Id)?.Name));
        }

        [Fact]
        public void AnEmptyListHasNothingToDelete()
        {
            Stand stand = NewStand();
            // An empty list and a null list both give the nothing-to-delete message, from the
            // static helper and from the record methods, a navigation node included.
            Assert.Equal("没有需要删除的数据!", HttpDeleteHelper.DeleteList(new List<IBaseDal>()).ResultMsg);
            Assert.Equal("没有需要删除的数据!", HttpDeleteHelper.DeleteList(null, "Stand").ResultMsg);
            Assert.Equal("没有需要删除的数据!", stand.DeleteList(new List<IBaseDal>()).ResultMsg);
            Assert.Equal("没有需要删除的数据!", new StandNode().DeleteList(new List<IBaseDal>()).ResultMsg);
        }

        [Fact]
        public void ANavigationNodeReadsSavesAndDeletesThroughTheService()
        {
            // FrmName is set on the first node to check that the extra field is read back. The
            // second name contains a double quote, so reading it by key checks that the key
            // survives quoting in the request.
            StandNode node = new StandNode { Name = "节点" + ServiceFixture.NewId(), Text = "机位节点", Order = ServiceFixture.NewId(), FrmName = "FrmStand" };
            StandNode second = new StandNode { Name = "节点\"" + ServiceFixture.NewId(), Text = "第二个", Order = ServiceFixture.NewId() };
            IBaseDal dal = node;

            // All calls go through the IBaseDal interface, as a caller holding only the interface
            // would make them.
            Assert.True(dal.Verify(out string msg));
            Assert.True(dal.SaveData(node).ResultFlg);
            Assert.True(dal.SaveList(new[] { second }).ResultFlg);

            StandNode read = (StandNode)dal.GetDataList<StandNode>(node).ResultList.Single();
            Assert.Equal("FrmStand", read.FrmName);
            Assert.Equal("第二个", ((StandNode)dal.GetData<StandNode>(second.Key).ResultData).Text);

            Assert.True(dal.DeleteData(node).ResultFlg);
            Assert.True(dal.DeleteList(new List<IBaseDal> { second }).ResultFlg);
            // After the deletes, the list by condition is empty and the key lookup returns no
            // data.
            Assert.Empty(dal.GetDataList<StandNode>(node).ResultList);
            Assert.Null(dal.GetData<StandNode>(second.Key).ResultData);
        }
    }
}
