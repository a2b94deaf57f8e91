/*
 * Reads and writes rows of the wap_novel_volume table in SQL Server through DbHelperSQL, using a
 * connection string looked up once in the constructor from the instance name. Insert, update,
 * delete and lookup by VolumeId bind their values as SqlParameters. The raw where, order and
 * sqlwhere strings are appended to the SQL text as given. Rows are copied into
 * wap_novel_volume_Model objects by one rule everywhere: an empty (DBNull) numeric column leaves
 * the property at 0. The paged methods pass table, field and page values to stored procedures and
 * either return the DataSet or map its first table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_novel_volume_DAL
	/// </summary>
	public class wap_novel_volume_DAL
	{
		/// <summary>
		/// The constructor overwrites this before any query runs; _ConnStr is the value every
		/// method actually uses.
		/// </summary>
		private string _InstanceName="ralnedexWAP_Check";
		private string _ConnStr="";
		public wap_novel_volume_DAL(string InstanceName)
		{
			_InstanceName=InstanceName;
		 // The connection string is resolved once here and reused by every query, so picking up a
		 // changed configuration needs a new DAL object.
		 _ConnStr=PubConstant.GetConnectionString(_InstanceName);
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_novel_volume_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_novel_volume(");
			strSql.Append("SiteId,BookId,VolumeName,OrderNum,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@SiteId,@BookId,@VolumeName,@OrderNum,@HangBiaoShi)");
			// Batched with the insert so the same ExecuteScalar call returns the identity value
			// generated for the new row.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@SiteId", SqlDbType.BigInt),
					new SqlParameter("@BookId", SqlDbType.BigInt),
					new SqlParameter("@VolumeName", SqlDbType.NVarChar),
					new SqlParameter("@OrderNum", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.SiteId;
			parameters[1].Value = model.BookId;
			parameters[2].Value = model.VolumeName;
			parameters[3].Value = model.OrderNum;
			parameters[4].Value = model.HangBiaoShi;
			// A null scalar yields 0. Otherwise Convert.ToInt32 turns the identity into an int and
			// throws OverflowException for values above 2,147,483,647.
			object obj=DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_novel_volume_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_novel_volume set ");
			strSql.Append("SiteId=@SiteId,");
			strSql.Append("BookId=@BookId,");
			strSql.Append("VolumeName=@VolumeName,");
			strSql.Append("OrderNum=@OrderNum,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// Matches on VolumeId only and overwrites every other column from the model, so a
			// partly filled model writes 0 or null over stored values.
			strSql.Append(" where VolumeId=@VolumeId  ");
			SqlParameter[] parameters = {
					new SqlParameter("@VolumeId", SqlDbType.BigInt),
					new SqlParameter("@SiteId", SqlDbType.BigInt),
					new SqlParameter("@BookId", SqlDbType.BigInt),
					new SqlParameter("@VolumeName", SqlDbType.NVarChar),
					new SqlParameter("@OrderNum", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Indexes must follow the declaration order above: here index 0 is @VolumeId, whereas
			// in Add index 0 is @SiteId.
			parameters[0].Value = model.VolumeId;
			parameters[1].Value = model.SiteId;
			parameters[2].Value = model.BookId;
			parameters[3].Value = model.VolumeName;
			parameters[4].Value = model.OrderNum;
			parameters[5].Value = model.HangBiaoShi;

			// The affected-row count is discarded, so an update whose VolumeId matches nothing
			// completes silently.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long VolumeId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_novel_volume ");
			strSql.Append(" where VolumeId=@VolumeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@VolumeId", SqlDbType.BigInt)			};
			parameters[0].Value = VolumeId;

			// As with Update, deleting a missing id raises no error.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_novel_volume_Model GetModel(long VolumeId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 VolumeId,SiteId,BookId,VolumeName,OrderNum,HangBiaoShi from wap_novel_volume ");
			strSql.Append(" where VolumeId=@VolumeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@VolumeId", SqlDbType.BigInt)			};
			parameters[0].Value = VolumeId;

			
			// Built before the query but returned only when a row comes back; with no row the
			// method returns null.
			BralaRia.ClassManager.Model.wap_novel_volume_Model model=new BralaRia.ClassManager.Model.wap_novel_volume_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// Assumes the helper returns a DataSet holding at least one table; only the first row
			// of the first table is read.
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives an empty string, so a null column skips the parse and
				// the property keeps its default of 0.
				if(ds.Tables[0].Rows[0]["VolumeId"].ToString()!="")
				{
					model.VolumeId=long.Parse(ds.Tables[0].Rows[0]["VolumeId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SiteId"].ToString()!="")
				{
					model.SiteId=long.Parse(ds.Tables[0].Rows[0]["SiteId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BookId"].ToString()!="")
				{
					model.BookId=long.Parse(ds.Tables[0].Rows[0]["BookId"].ToString());
				}
				// No empty check here: a DBNull name becomes an empty string, not null.
				model.VolumeName=ds.Tables[0].Rows[0]["VolumeName"].ToString();
				if(ds.Tables[0].Rows[0]["OrderNum"].ToString()!="")
				{
					model.OrderNum=long.Parse(ds.Tables[0].Rows[0]["OrderNum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_novel_volume_Model GetModel(string sqlwhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 VolumeId,SiteId,BookId,VolumeName,OrderNum,HangBiaoShi from wap_novel_volume ");
            strSql.Append(" where ");
            // The caller's condition is appended verbatim and no parameters are bound. An empty
            // string leaves a bare where, and the statement fails.
            strSql.Append(sqlwhere);
            SqlParameter[] parameters = {
			};

            BralaRia.ClassManager.Model.wap_novel_volume_Model model = new BralaRia.ClassManager.Model.wap_novel_volume_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // The mapping below mirrors GetModel(long): null when no row comes back and 0 for each
            // empty numeric column.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["VolumeId"].ToString() != "")
                {
                    model.VolumeId = long.Parse(ds.Tables[0].Rows[0]["VolumeId"].ToString());
                }
                if (ds.Tables[0].Rows[0]["SiteId"].ToString() != "")
                {
                    model.SiteId = long.Parse(ds.Tables[0].Rows[0]["SiteId"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BookId"].ToString() != "")
                {
                    model.BookId = long.Parse(ds.Tables[0].Rows[0]["BookId"].ToString());
                }
                model.VolumeName = ds.Tables[0].Rows[0]["VolumeName"].ToString();
                if (ds.Tables[0].Rows[0]["OrderNum"].ToString() != "")
                {
                    model.OrderNum = long.Parse(ds.Tables[0].Rows[0]["OrderNum"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                return model;
            }
            else
            {
                return null;
            }
        }
		#endregion  BasicMethod

		#region ExtensionMethod

		/// <summary>
		/// 获得记录数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_novel_volume ");
			// strWhere must not be null because Trim is called on it. A blank or whitespace-only
			// value adds no where clause and counts the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The count comes back as a scalar, which is turned to text and parsed with int.Parse.
			return int.Parse( DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text,strSql.ToString()).ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select VolumeId,SiteId,BookId,VolumeName,OrderNum,HangBiaoShi ");
			strSql.Append(" FROM wap_novel_volume ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less omits the top clause and returns all matching rows. For Top=10,
			// strWhere "BookId=5" and filedOrder "OrderNum" the text becomes select top 10
			// VolumeId,... FROM wap_novel_volume where BookId=5 order by OrderNum.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" VolumeId,SiteId,BookId,VolumeName,OrderNum,HangBiaoShi ");
			strSql.Append(" FROM wap_novel_volume ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The procedure's arguments are passed positionally in this exec text, so the order of
			// the names here must match the procedure's parameter order.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap_novel_volume";
			// Table and field name are fixed and IsReCount is always sent as 0; only page size,
			// page index, order type and filter come from the caller.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public DataSet GetList(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,long OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName", SqlDbType.VarChar),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap_novel_volume";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// StatfldName is always empty and IsReCount always 0, and TotalCount is passed through
			// from the caller rather than computed here.
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// 分页获得数据列表
		/// </summary>
		public System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_novel_volume_Model> GetListVo(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,long OrderType)
		{
			StringBuilder strSql=new StringBuilder();
			System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_novel_volume_Model> list=new System.Collections.Generic.List<BralaRia.ClassManager.Model.wap_novel_volume_Model>();
			strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName", SqlDbType.VarChar),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap_novel_volume";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			parameters[3].Value = "";
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			// A null DataSet, no tables or no rows all give null rather than an empty list, so
			// callers must check for null before iterating.
			if(ds==null || ds.Tables.Count==0 || ds.Tables[0].Rows.Count==0){ return null;}
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				// Each row gets its own new model, filled by the same empty-column rule as
				// GetModel.
				BralaRia.ClassManager.Model.wap_novel_volume_Model model=new BralaRia.ClassManager.Model.wap_novel_volume_Model();
				if(dr["VolumeId"].ToString()!="")
				{
					model.VolumeId=long.Parse(dr["VolumeId"].ToString());
				}
				if(dr["SiteId"].ToString()!="")
				{
					model.SiteId=long.Parse(dr["SiteId"].ToString());
				}
				if(dr["BookId"].ToString()!="")
				{
					model.BookId=long.Parse(dr["BookId"].ToString());
				}
				model.VolumeName=dr["VolumeName"].ToString();
				if(dr["OrderNum"].ToString()!="")
				{
					model.OrderNum=long.Parse(dr["OrderNum"].ToString());
				}
				if(dr["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(dr["HangBiaoShi"].ToString());
				}

				list.Add(model);
			}
			return list;
		}
		#endregion  ExtensionMethod
	}
}
