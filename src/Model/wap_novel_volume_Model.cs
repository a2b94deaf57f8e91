/*
 * Serializable entity holding one wap_novel_volume row, filled and read by wap_novel_volume_DAL,
 * which maps each property to the column of the same name. Numeric properties stay 0 and
 * VolumeName stays null until set.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// 实体类wap_novel_volume_Model 。
	/// </summary>
	[Serializable]
	public class wap_novel_volume_Model
	{
		public wap_novel_volume_Model()
		{}
		#region Model
		private long _volumeid;
		private long _siteid;
		private long _bookid;
		private string _volumename;
		private long _ordernum;
		/// <summary>
		/// Kept as long even though the insert and update bind it as a SQL Int.
		/// </summary>
		private long _hangbiaoshi;
		public long VolumeId
		{
			set{ _volumeid=value;}
			get{return _volumeid;}
		}
		public long SiteId
		{
			set{ _siteid=value;}
			get{return _siteid;}
		}
		public long BookId
		{
			set{ _bookid=value;}
			get{return _bookid;}
		}
		public string VolumeName
		{
			set{ _volumename=value;}
			get{return _volumename;}
		}
		public long OrderNum
		{
			set{ _ordernum=value;}
			get{return _ordernum;}
		}
		public long HangBiaoShi
		{
			set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
		#endregion Model

	}
}
