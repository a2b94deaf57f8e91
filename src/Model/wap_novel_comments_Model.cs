/*
 * Serializable holder for one wap_novel_comments row, where each property maps to the column of
 * the same name and the DAL copies values in and out one property at a time.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// 实体类wap_novel_comments_Model 。(属性说明自动提取数据库字段的描述信息)
		/// </summary>
	[Serializable]
	public class wap_novel_comments_Model
	{
		public wap_novel_comments_Model()
		{}
		#region Model
		/// <summary>
		/// id is read back by GetModel and GetListVo and is the where key for Update, but Add
		/// leaves it out of the insert.
		/// </summary>
		private long _id;
		private long _siteid;
		private long _bookid;
		private long _sectionid;
		private long _userid;
		/// <summary>
		/// Strings start as null; reads through the DAL turn NULL columns into empty strings
		/// instead.
		/// </summary>
		private string _nickname;
		private string _book_content;
		private long _book_top;
		/// <summary>
		/// If never set, this stays DateTime.MinValue, which is also what a NULL addtime leaves
		/// after a read.
		/// </summary>
		private DateTime _addtime;
		private long _ischeck;
		private long _hangbiaoshi;
		public long id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 站点ID
		/// </summary>
		public long siteid
		{
			set{ _siteid=value;}
			get{return _siteid;}
		}
		/// <summary>
		/// 小说ID
		/// </summary>
		public long bookId
		{
			set{ _bookid=value;}
			get{return _bookid;}
		}
		/// <summary>
		/// 小说章节ID
		/// </summary>
		public long sectionId
		{
			set{ _sectionid=value;}
			get{return _sectionid;}
		}
		/// <summary>
		/// 评论用户
		/// </summary>
		public long userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		/// <summary>
		/// 用户名称
		/// </summary>
		public string nickname
		{
			set{ _nickname=value;}
			get{return _nickname;}
		}
		/// <summary>
		/// 评论内容
		/// </summary>
		public string book_content
		{
			set{ _book_content=value;}
			get{return _book_content;}
		}
		/// <summary>
		/// 支持计数
		/// </summary>
		public long book_top
		{
			set{ _book_top=value;}
			get{return _book_top;}
		}
		/// <summary>
		/// 评论时间
		/// </summary>
		public DateTime addtime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		/// <summary>
		/// 审核
		/// </summary>
		public long ischeck
		{
			set{ _ischeck=value;}
			get{return _ischeck;}
		}
		/// <summary>
		/// 行标识
		/// </summary>
		public long HangBiaoShi
		{
			set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
		#endregion Model

	}
}
