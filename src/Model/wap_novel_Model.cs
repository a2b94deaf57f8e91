/*
 * Serializable data holder for one novel record, with a plain private field behind each property
 * and no validation or derived values. The properties inside the Model region pair one-to-one with
 * the private fields declared there. classname sits outside that region under its own note as an
 * extra property.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// 实体类wap_novel_Model 。
	/// </summary>
	[Serializable]
	public class wap_novel_Model
	{
         //扩张属性
        private string _classname;
        /// <summary>
        /// Nothing in this class fills it, so it stays null until a caller sets it.
        /// </summary>
        public string classname { get { return _classname; } set { _classname = value; } }

         
		/// <summary>
		/// Leaves every field at its default: 0 for numbers, null for strings and DateTime.MinValue
		/// for dates.
		/// </summary>
		public wap_novel_Model()
		{}
		#region Model
		/// <summary>
		/// Because the class is [Serializable], field-based serializers such as BinaryFormatter
		/// store these private fields directly rather than going through the properties.
		/// </summary>
		private long _id;
		private long _siteid;
		private long _book_classid;
		private string _book_title;
		private string _book_author;
		private string _book_img;
		private string _book_info;
		private long _charnum;
		private string _protagonists;
		private string _process;
		private string _nature;
		private string _authorized;
		private long _book_click;
		private long _book_re;
		private long _sectionsnum;
		private long _volumenum;
		private long _monthclick;
		private long _weekclick;
		private long _dayclick;
		private long _flowerclick;
		private long _eggclick;
		private long _firstissue;
		private long _collectionnum;
		private long _recommendnum;
		private string _star;
		/// <summary>
		/// DateTime is a value type, so these fields are never null. An unset time reads as
		/// DateTime.MinValue, which lies before the earliest value a SQL Server datetime column
		/// accepts.
		/// </summary>
		private DateTime _lastclicktime;
		private DateTime _lastupdatetime;
		private string _lastupdatebook;
		private long _oper_userid;
		private DateTime _oper_time;
		private long _ischeck;
		private long _hangbiaoshi;
		/// <summary>
		/// Property names mix lower case and Pascal case exactly as declared, so case-sensitive
		/// lookups by name, such as reflection, must use them as written.
		/// </summary>
		public long id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public long siteid
		{
			set{ _siteid=value;}
			get{return _siteid;}
		}
		public long book_classid
		{
			set{ _book_classid=value;}
			get{return _book_classid;}
		}
		public string book_title
		{
			set{ _book_title=value;}
			get{return _book_title;}
		}
		public string book_author
		{
			set{ _book_author=value;}
			get{return _book_author;}
		}
		public string book_img
		{
			set{ _book_img=value;}
			get{return _book_img;}
		}
		public string book_info
		{
			set{ _book_info=value;}
			get{return _book_info;}
		}
		public long CharNum
		{
			set{ _charnum=value;}
			get{return _charnum;}
		}
		public string Protagonists
		{
			set{ _protagonists=value;}
			get{return _protagonists;}
		}
		public string Process
		{
			set{ _process=value;}
			get{return _process;}
		}
		public string Nature
		{
			set{ _nature=value;}
			get{return _nature;}
		}
		public string Authorized
		{
			set{ _authorized=value;}
			get{return _authorized;}
		}
		public long book_click
		{
			set{ _book_click=value;}
			get{return _book_click;}
		}
		public long book_re
		{
			set{ _book_re=value;}
			get{return _book_re;}
		}
		/// <summary>
		/// 章节总数
		/// </summary>
		public long SectionsNum
		{
			set{ _sectionsnum=value;}
			get{return _sectionsnum;}
		}
		/// <summary>
		/// 卷数量
		/// </summary>
		public long VolumeNum
		{
			set{ _volumenum=value;}
			get{return _volumenum;}
		}
		public long MonthClick
		{
			set{ _monthclick=value;}
			get{return _monthclick;}
		}
		public long WeekClick
		{
			set{ _weekclick=value;}
			get{return _weekclick;}
		}
		public long DayClick
		{
			set{ _dayclick=value;}
			get{return _dayclick;}
		}
		public long FlowerClick
		{
			set{ _flowerclick=value;}
			get{return _flowerclick;}
		}
		public long EggClick
		{
			set{ _eggclick=value;}
			get{return _eggclick;}
		}
		public long FirstIssue
		{
			set{ _firstissue=value;}
			get{return _firstissue;}
		}
		public long CollectionNum
		{
			set{ _collectionnum=value;}
			get{return _collectionnum;}
		}
		public long RecommendNum
		{
			set{ _recommendnum=value;}
			get{return _recommendnum;}
		}
		public string Star
		{
			set{ _star=value;}
			get{return _star;}
		}
		public DateTime LastClickTime
		{
			set{ _lastclicktime=value;}
			get{return _lastclicktime;}
		}
		public DateTime LastUpdateTime
		{
			set{ _lastupdatetime=value;}
			get{return _lastupdatetime;}
		}
		public string LastUpdateBook
		{
			set{ _lastupdatebook=value;}
			get{return _lastupdatebook;}
		}
		public long Oper_userid
		{
			set{ _oper_userid=value;}
			get{return _oper_userid;}
		}
		public DateTime Oper_time
		{
			set{ _oper_time=value;}
			get{return _oper_time;}
		}
		public long ischeck
		{
			set{ _ischeck=value;}
			get{return _ischeck;}
		}
		/// <summary>
		/// Typed long like the other counters, matching HangBiaoShi in wap_novel_volume_Model.
		/// </summary>
		public long HangBiaoShi
		{
			set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
		#endregion Model

	}
}
