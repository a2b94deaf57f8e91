/*
 * Shared xUnit tests that each BLL test class inherits. The constructor takes the BLL as dynamic,
 * so the same calls bind at run time to each BLL's own methods. It also takes the name of the key
 * property and a site number. Site(test) turns that number into a siteid for each test, which
 * keeps each test's rows and where clauses apart in the one shared database. Subclasses override
 * New or GetUpdated where their model or BLL differs.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using Xunit;
namespace BralaRia.ClassManager.Tests
{
	/// <summary>
	/// 每个 BLL 的功能：增删改查往返、计数与列表、两种分页；各测试的数据以自己的 siteid 分开
	/// </summary>
	public abstract class BllTests<TModel> : StandInTest where TModel : new()
	{
		protected readonly dynamic bll;
		protected readonly string key;
		private readonly long site;

		protected BllTests(object bll, string key, long site)
		{
			this.bll = bll;
			this.key = key;
			this.site = site;
		}

		protected long Site(int test)
		{
			// For example, site 2 and test 3 give siteid 23.
			return site * 10 + test;
		}

		protected virtual TModel New(long siteid, long hangBiaoShi, long seed)
		{
			TModel model = Filled<TModel>(seed);
			Set(model, "siteid", siteid);
			Set(model, "HangBiaoShi", hangBiaoShi);
			return model;
		}

		protected virtual object GetUpdated(long id, long siteid)
		{
			// Reads the row back by condition, which finds this test's row only because one row
			// uses the siteid of Site(1).
			return bll.GetModel("siteid=" + siteid);
		}

		[Fact]
		public void AddGetModelUpdateDelete()
		{
			TModel model = New(Site(1), 1, 1);
			long id = bll.Add(model);
			// The key is set to the returned id so the expected model matches the read-back one in
			// every property, key included.
			Set(model, key, id);
			AssertSameValues(model, bll.GetModel(id));

			// The new seed changes every filled value, so any column that Update left untouched
			// fails the comparison.
			TModel changed = New(Site(1), 2, 2);
			Set(changed, key, id);
			bll.Update(changed);
			AssertSameValues(changed, GetUpdated(id, Site(1)));

			bll.Delete(id);
			Assert.Null(bll.GetModel(id));
		}

		[Fact]
		public void CountAndLists()
		{
			string where = "siteid=" + Site(2);
			// The seeds 1, 2 and 3 also serve as row marks; ids holds the ids in the order they
			// were added.
			long[] ids = new long[] { 1, 2, 3 }.Select(seed => (long)bll.Add(New(Site(2), seed, seed))).ToArray();

			Assert.Equal(3, (int)bll.GetListCount(where));
			long[] listed = Column(bll.GetList(where), key);
			Assert.Equal(ids, listed.OrderBy(id => id));
			// With top 2 and "key desc", the last two ids added come first, given that ids rise
			// with each Add.
			Assert.Equal(new[] { ids[2], ids[1] }, Column(bll.GetList(2, where, key + " desc"), key));
			long[] all = Column(bll.GetAllList(), key);
			// GetAllList also returns other tests' rows, so only containment is checked.
			Assert.Subset(all.ToHashSet(), ids.ToHashSet());
		}

		[Fact]
		public void Paging()
		{
			string where = "siteid=" + Site(3);
			// row marks 2, 3, 1 in the order added
			List<TModel> models = new long[] { 2, 3, 1 }.Select(mark => New(Site(3), mark, mark)).ToList();
			long[] ids = models.Select(model => (long)bll.Add(model)).ToArray();

			// The marks are 2, 3 and 1 in the order added. Ascending, page 1 of size 2 is marks 1
			// and 2 (ids[2], ids[0]) and page 2 is mark 3 (ids[1]). Order type 1 reverses this,
			// giving marks 3 and 2 first.
			Assert.Equal(new[] { ids[2], ids[0] }, Column(bll.GetList(2, 1, 0, where), key));
			Assert.Equal(new[] { ids[1] }, Column(bll.GetList(2, 2, 0, where), key));
			Assert.Equal(new[] { ids[1], ids[0] }, Column(bll.GetList(2, 1, 1, where), key));

			// Selects only the key field, sorted by key ascending, so page 2 of size 2 holds only
			// ids[2].
			DataSet fields = bll.GetList(2L, 2L, where, key, key, 0L, 0L);
			Assert.Single(fields.Tables[0].Columns);
			Assert.Equal(new[] { ids[2] }, Column(fields, key));

			// The last argument 1 sorts by key descending, so page 2 of size 2 holds only ids[0],
			// the first model added.
			List<TModel> page = bll.GetListVo(2L, 2L, where, "*", key, 0L, 1L);
			Set(models[0], key, ids[0]);
			AssertSameValues(models[0], Assert.Single(page));
		}

		[Fact]
		public void GetListVoWithNoMatchingRowGivesNull()
		{
			// No matching row gives null, not an empty list.
			Assert.Null(bll.GetListVo(10L, 1L, "1=0", "*", key, 0L, 0L));
		}
	}

	public class wap_novel_Tests : BllTests<wap_novel_Model>
	{
		public wap_novel_Tests() : base(new wap_novel_BLL(Instance), "id", 1)
		{
		}

		protected override wap_novel_Model New(long siteid, long hangBiaoShi, long seed)
		{
			wap_novel_Model model = base.New(siteid, hangBiaoShi, seed);
			// The expected model then carries no class name; AssertSameValues compares null as an
			// empty string.
			model.classname = null;
			return model;
		}

		[Fact]
		public void PagesGiveTheClassNameFromTheView()
		{
			SqlParameter[] parameters = { new SqlParameter("@classname", SqlDbType.NVarChar) };
			parameters[0].Value = "武侠";
			wap_novel_Model inClass = New(Site(4), 1, 1);
			// Only this novel points at the new class; the second keeps its filled book_classid,
			// and its classname comes back empty.
			inClass.book_classid = System.Convert.ToInt64(DbHelperSQL.ExecuteScalar(PubConstant.GetConnectionString(Instance), CommandType.Text, "insert into class(classname) values (@classname);select @@IDENTITY", parameters));
			bll.Add(inClass);
			bll.Add(New(Site(4), 2, 2));

			// Sorted by row mark ascending, so the novel in the class comes first.
			List<wap_novel_Model> page = bll.GetListVo(10L, 1L, "siteid=" + Site(4), "*", "HangBiaoShi", 0L, 0L);
			Assert.Equal(new[] { "武侠", "" }, page.Select(model => model.classname));
			DataSet fields = bll.GetList(10L, 1L, "siteid=" + Site(4), "classname", "HangBiaoShi", 0L, 0L);
			Assert.Equal(new[] { "武侠", "" }, fields.Tables[0].Rows.Cast<DataRow>().Select(row => row["classname"].ToString()));
		}

		[Fact]
		public void AWhereClauseNamingNoColumnIsASqlException()
		{
			// The server's error for the bad condition reaches the caller as a SqlException.
			Assert.Throws<SqlException>(() => bll.GetListCount("no_such_column=1"));
		}
	}

	public class wap_novel_volume_Tests : BllTests<wap_novel_volume_Model>
	{
		public wap_novel_volume_Tests() : base(new wap_novel_volume_BLL(Instance), "VolumeId", 2)
		{
		}
	}

	public class wap_novel_sections_Tests : BllTests<wap_novel_sections_Model>
	{
		public wap_novel_sections_Tests() : base(new wap_novel_sections_BLL(Instance), "SectionId", 3)
		{
		}
	}

	public class wap_novel_comments_Tests : BllTests<wap_novel_comments_Model>
	{
		public wap_novel_comments_Tests() : base(new wap_novel_comments_BLL(Instance), "id", 4)
		{
		}

		/// <summary>
		/// 评论没有按条件取实体，按 id 读回
		/// </summary>
		protected override object GetUpdated(long id, long siteid)
		{
			return bll.GetModel(id);
		}
	}
}
