/*
 * Passes each wap_novel_comments operation straight to a wap_novel_comments_DAL created in the
 * constructor and returns its result unchanged. It adds no validation, defaults or caching. Filter
 * and order strings reach the data layer exactly as the caller wrote them. A single record can be
 * fetched by id only, and GetAllList alone goes through another method of this class instead of
 * the data layer.
 */
using System.Data;
namespace BralaRia.ClassManager.BLL
{
	/// <summary>
	/// wap_novel_comments_BLL
	/// </summary>
	public class wap_novel_comments_BLL
	{
		/// <summary>
		/// Static field shared by all instances; each construction replaces its value, while dal
		/// keeps the name this particular instance was given.
		/// </summary>
		private static string _InstanceName="";
		private readonly BralaRia.ClassManager.DAL.wap_novel_comments_DAL dal;
		public wap_novel_comments_BLL(string InstanceName)
		{
			_InstanceName=InstanceName;
			// Readonly, so this one data layer object serves every call for the lifetime of the
			// instance.
			dal=new BralaRia.ClassManager.DAL.wap_novel_comments_DAL(InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_novel_comments_Model model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_novel_comments_Model model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			dal.Delete(id);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_novel_comments_Model GetModel(long id)
		{
			
			return dal.GetModel(id);
		}


		#endregion  BasicMethod

		#region ExtensionMethod

		/// <summary>
		/// 获得记录数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			return dal.GetListCount(strWhere);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Routes through GetList(string) with an empty filter, so it inherits that overload's
			// handling of an empty condition.
			return GetList("");
		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			return dal.GetList(PageSize,PageIndex,OrderType,strWhere);
		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public DataSet GetList(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,long OrderType)
		{
			return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);
		}
		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_novel_comments_Model> GetListVo(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,long OrderType)
		{
			return dal.GetListVo(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);
		}

		#endregion  ExtensionMethod
	}
}
