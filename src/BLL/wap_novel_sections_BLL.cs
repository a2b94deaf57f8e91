/*
 * Forwards every section operation unchanged to a wap_novel_sections_DAL built for the same
 * instance name, adding no checks or logic of its own. Paging comes in an int form and a long form
 * that also takes column, ordering and total-count arguments. GetListVo takes the long form's
 * arguments but returns typed models instead of a DataSet.
 */
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace BralaRia.ClassManager.BLL
{
	public class wap_novel_sections_BLL
	{
	
		private readonly wap_novel_sections_DAL dal;
		/// <summary>
		/// Static, so one value is shared by all instances, and each constructor call overwrites it
		/// with its own instance name.
		/// </summary>
		private static string _InstanceName = "";
		public wap_novel_sections_BLL(string InstanceName)
        {
			_InstanceName = InstanceName;
            dal = new wap_novel_sections_DAL(InstanceName);
        }

		#region  BasicMethod

		
		public int  Add(wap_novel_sections_Model model)
		{
			return dal.Add(model);
		}
		
		public void  Update(wap_novel_sections_Model model)
		{
			dal.Update(model);
		}

		
		public void  Delete(long SectionId)
		{
			dal.Delete(SectionId);
		}
		public wap_novel_sections_Model GetModel(long SectionId)
		{
			return dal.GetModel(SectionId);
		}
		
		public wap_novel_sections_Model GetModel(string sqlWhere)
		{
			return dal.GetModel(sqlWhere);
		}


		public int GetListCount(string strWhere)
        {
            return dal.GetListCount(strWhere);
        }
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		
		public  DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}
		public DataSet GetAllList()
		{
			// An empty filter string is what gets passed down to GetList(string).
			return GetList("");
		}
		public   DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			return dal.GetList(PageSize,PageIndex,OrderType,strWhere);
		}
		public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
		{
			return dal.GetList(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);
		}
		public  List<wap_novel_sections_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
			return dal.GetListVo(PageSize,PageIndex,strWhere,ShowFldName,OrderfldName,TotalCount,OrderType);
        }

		#endregion  
	
	}
}
