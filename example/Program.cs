/*
 * Runs the four novel BLLs against the connection string named "novel", printing each result. It
 * first inserts a class row straight through DbHelperSQL and uses its identity as both novels'
 * book_classid. It then adds two novels, one volume, two sections and two comments, each linked by
 * ids returned from earlier Add calls, so the inserts must run in the order shown. After that it
 * reads and updates a novel, counts, lists and pages rows, and deletes one comment.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.Example
{
	/// <summary>
	/// 示例：以实例名 novel 创建各 BLL，每项功能做一次并打印结果
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			wap_novel_BLL novelBll = new wap_novel_BLL("novel");
			wap_novel_volume_BLL volumeBll = new wap_novel_volume_BLL("novel");
			wap_novel_sections_BLL sectionsBll = new wap_novel_sections_BLL("novel");
			wap_novel_comments_BLL commentsBll = new wap_novel_comments_BLL("novel");
			DateTime now = DateTime.Now;

			// 小说分类：类库没有分类的 BLL，经 DbHelperSQL 加入
			SqlParameter[] parameters = { new SqlParameter("@classname", SqlDbType.NVarChar) };
			parameters[0].Value = "武侠";
			// The insert and the select of @@IDENTITY run as one batch, so the scalar is the new
			// class id; ExecuteScalar returns object, hence Convert.ToInt64.
			long classid = Convert.ToInt64(DbHelperSQL.ExecuteScalar(PubConstant.GetConnectionString("novel"), CommandType.Text, "insert into class(classname) values (@classname);select @@IDENTITY", parameters));
			Console.WriteLine("class id: " + classid);

			// The two novels get row marks 1 and 2, which the lookup by "HangBiaoShi=2" below uses
			// to find the second one.
			int bookId = novelBll.Add(new wap_novel_Model { siteid = 1, book_classid = classid, book_title = "笑傲江湖", book_author = "甲", LastClickTime = now, LastUpdateTime = now, Oper_time = now, HangBiaoShi = 1 });
			int bookId2 = novelBll.Add(new wap_novel_Model { siteid = 1, book_classid = classid, book_title = "天龙八部", book_author = "乙", LastClickTime = now, LastUpdateTime = now, Oper_time = now, HangBiaoShi = 2 });
			Console.WriteLine("novel ids: " + bookId + ", " + bookId2);
			int volumeId = volumeBll.Add(new wap_novel_volume_Model { SiteId = 1, BookId = bookId, VolumeName = "第一卷", OrderNum = 1, HangBiaoShi = 1 });
			Console.WriteLine("volume id: " + volumeId);
			int sectionId = sectionsBll.Add(new wap_novel_sections_Model { Siteid = 1, BookId = bookId, VolumeId = volumeId, SectionTitle = "第一章", AddTime = now, HangBiaoShi = 1 });
			int sectionId2 = sectionsBll.Add(new wap_novel_sections_Model { Siteid = 1, BookId = bookId, VolumeId = volumeId, SectionTitle = "第二章", AddTime = now, HangBiaoShi = 2 });
			Console.WriteLine("section ids: " + sectionId + ", " + sectionId2);
			int commentId = commentsBll.Add(new wap_novel_comments_Model { siteid = 1, bookId = bookId, sectionId = sectionId, nickname = "读者", book_content = "好看", addtime = now, HangBiaoShi = 1 });
			int commentId2 = commentsBll.Add(new wap_novel_comments_Model { siteid = 1, bookId = bookId, sectionId = sectionId2, nickname = "读者", book_content = "期待", addtime = now, HangBiaoShi = 2 });
			Console.WriteLine("comment ids: " + commentId + ", " + commentId2);

			// 读取、修改
			wap_novel_Model novel = novelBll.GetModel(bookId);
			Console.WriteLine("GetModel(" + bookId + "): " + novel.book_title + " / " + novel.book_author);
			// The string overload is given a condition rather than an id.
			Console.WriteLine("GetModel(where): " + novelBll.GetModel("HangBiaoShi=2").book_title);
			novel.book_author = "丙";
			// Update gets the model that was just read back with only book_author changed; reading
			// it again shows the stored value.
			novelBll.Update(novel);
			Console.WriteLine("after Update: " + novelBll.GetModel(bookId).book_author);

			// 计数、列表、分页
			Console.WriteLine("GetListCount: " + novelBll.GetListCount(""));
			foreach (DataRow row in novelBll.GetAllList().Tables[0].Rows)
			{
				Console.WriteLine("GetAllList: " + row["id"] + " " + row["book_title"]);
			}
			// Top 1 with no condition, ordered by id descending, so Rows[0] is the novel with the
			// highest id.
			DataRow top = novelBll.GetList(1, "", "id desc").Tables[0].Rows[0];
			Console.WriteLine("GetList(top 1, id desc): " + top["id"] + " " + top["book_title"]);
			// The tests call this with page size, page index, order type and condition: one row
			// per page, second page, ascending by row mark. If only the two sections above exist,
			// that page holds the one marked 2.
			foreach (DataRow row in sectionsBll.GetList(1, 2, 0, "").Tables[0].Rows)
			{
				Console.WriteLine("sections page 2 by row mark: " + row["SectionId"] + " " + row["SectionTitle"]);
			}
			// GetListVo gives null when no row matches, so the foreach would throw on an empty
			// table. The last argument 1 takes the page in descending order of id, as the tests
			// show. classname is filled from the class table through the view.
			List<wap_novel_Model> page = novelBll.GetListVo(10, 1, "", "*", "id", 0, 1);
			foreach (wap_novel_Model item in page)
			{
				Console.WriteLine("GetListVo: " + item.book_title + " / " + item.classname);
			}

			// 删除
			commentsBll.Delete(commentId);
			// After Delete, reading the id back gives null, as the tests assert.
			Console.WriteLine("comment " + commentId + " after Delete: " + (commentsBll.GetModel(commentId) == null ? "null" : "still there"));
		}
	}
}
