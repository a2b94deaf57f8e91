/*
 * Reads and writes rows of the wap_novel_comments table by building SQL text and running it
 * through DbHelperSQL. It uses a connection string resolved once in the constructor. Single-row
 * insert, update, delete and lookup bind every value as a SqlParameter, while the list and count
 * methods append the caller's filter and order text directly into the statement. Paged reads
 * execute the stored procedures UP_GetRecordByPage or UP_GetRecordByPageOrder with a fixed table
 * name and caller-supplied paging values. GetModel and GetListVo turn result rows into
 * wap_novel_comments_Model objects, leaving a property at its default whenever the column's text
 * is empty.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using System.Collections.Generic;
using System.Data.Common;


namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_novel_comments_DAL
	/// </summary>
	public class wap_novel_comments_DAL
	{
		/// <summary>
		/// The only constructor always replaces this initial value before any query runs.
		/// </summary>
		private string _InstanceName = "kelinkWAP_Check";
        private string _ConnStr = "";
        public wap_novel_comments_DAL(string InstanceName)
        {
			_InstanceName = InstanceName;
			// Resolved once per object, and every method below runs its command with this string,
			// so one DAL object stays bound to one instance name.
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(wap_novel_comments_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_novel_comments(");
			// The id column is left out, so the database assigns it and the trailing select reads
			// it back; the model's id is ignored on insert.
			strSql.Append("siteid,bookId,sectionId,userid,nickname,book_content,book_top,addtime,ischeck,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@bookId,@sectionId,@userid,@nickname,@book_content,@book_top,@addtime,@ischeck,@HangBiaoShi)");
			// Runs in the same batch so that ExecuteScalar returns the new identity value rather
			// than nothing from the insert itself.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@bookId", SqlDbType.BigInt),
					new SqlParameter("@sectionId", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@book_content", SqlDbType.NVarChar),
					new SqlParameter("@book_top", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Indices follow the order of the array above, so adding a column means changing the
			// column list, the values list, the array and these indices together.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.bookId;
			parameters[2].Value = model.sectionId;
			parameters[3].Value = model.userid;
			parameters[4].Value = model.nickname;
			parameters[5].Value = model.book_content;
			parameters[6].Value = model.book_top;
			parameters[7].Value = model.addtime;
			parameters[8].Value = model.ischeck;
			parameters[9].Value = model.HangBiaoShi;

			object obj= DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
			// A null scalar becomes 0, so callers can read 0 as no id returned.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// Convert.ToInt32 throws OverflowException if the identity exceeds Int32.MaxValue,
				// even though the model's id is a long.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_novel_comments_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_novel_comments set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("bookId=@bookId,");
			strSql.Append("sectionId=@sectionId,");
			strSql.Append("userid=@userid,");
			strSql.Append("nickname=@nickname,");
			strSql.Append("book_content=@book_content,");
			strSql.Append("book_top=@book_top,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// Matches on id only, and every other listed column is written from the model, so
			// properties left unset replace the stored values with their defaults.
			strSql.Append(" where id=@id  ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@bookId", SqlDbType.BigInt),
					new SqlParameter("@sectionId", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@book_content", SqlDbType.NVarChar),
					new SqlParameter("@book_top", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// @id sits at index 0 here, so every other index is one higher than in Add.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.bookId;
			parameters[3].Value = model.sectionId;
			parameters[4].Value = model.userid;
			parameters[5].Value = model.nickname;
			parameters[6].Value = model.book_content;
			parameters[7].Value = model.book_top;
			parameters[8].Value = model.addtime;
			parameters[9].Value = model.ischeck;
			parameters[10].Value = model.HangBiaoShi;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_novel_comments ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// Nothing is returned, so a caller cannot tell from this method whether any row had
			// that id.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap_novel_comments_Model GetModel(long id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,bookId,sectionId,userid,nickname,book_content,book_top,addtime,ischeck,HangBiaoShi from wap_novel_comments ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// The model is created before the query but only returned when a row came back;
			// otherwise the caller gets null.
			wap_novel_comments_Model model=new wap_novel_comments_Model();
			DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
			if (ds.Tables[0].Rows.Count > 0)
			{
				// A NULL column reads as DBNull, whose ToString() is empty, so the property keeps
				// its default; for example a NULL siteid leaves model.siteid at 0 instead of
				// making long.Parse throw.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["bookId"].ToString()!="")
				{
					model.bookId=long.Parse(ds.Tables[0].Rows[0]["bookId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sectionId"].ToString()!="")
				{
					model.sectionId=long.Parse(ds.Tables[0].Rows[0]["sectionId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				// Strings skip the empty check, so a NULL nickname or book_content becomes an
				// empty string rather than null.
				model.nickname=ds.Tables[0].Rows[0]["nickname"].ToString();
				model.book_content=ds.Tables[0].Rows[0]["book_content"].ToString();
				if(ds.Tables[0].Rows[0]["book_top"].ToString()!="")
				{
					model.book_top=long.Parse(ds.Tables[0].Rows[0]["book_top"].ToString());
				}
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					model.addtime=Convert.ToDateTime(ds.Tables[0].Rows[0]["addtime"]);
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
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
		/// 获得数据列表
		/// </summary>
        public int GetListCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_novel_comments ");
            // An empty or whitespace filter counts the whole table; a null filter makes Trim throw
            // NullReferenceException.
            if (strWhere.Trim() != "")
            {
                // The filter is SQL text inserted after where unchanged, e.g. "bookId=5 and
                // ischeck=1" gives select count(*) FROM wap_novel_comments  where bookId=5 and
                // ischeck=1.
                strSql.Append(" where " + strWhere);
            }
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
        }
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,bookId,sectionId,userid,nickname,book_content,book_top,addtime,ischeck,HangBiaoShi ");
			strSql.Append(" FROM wap_novel_comments ");
			if(strWhere.Trim()!="")
			{
				// Same rule as GetListCount: a blank filter adds no where clause, otherwise the
				// text goes in as written; there is no order by, so row order is left to the
				// database.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less returns all matching rows. For example, Top=10 with strWhere
			// "sectionId=3" and filedOrder "addtime desc" builds select top 10 ... where
			// sectionId=3 order by addtime desc.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,bookId,sectionId,userid,nickname,book_content,book_top,addtime,ischeck,HangBiaoShi ");
			strSql.Append(" FROM wap_novel_comments ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A blank order leaves the result unordered; a null one throws at Trim, as does a null
			// strWhere.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString());
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType, string strWhere)
		{

			StringBuilder strSql = new StringBuilder();
			strSql.Append("exec UP_GetRecordByPage");
			// The arguments in this exec text are matched to the procedure by position, so their
			// order must follow the procedure's declared parameter order, whatever the variable
			// names.
			strSql.Append(" @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			// Table and field name are fixed here, so callers control only page size, page index,
			// order direction and filter.
			parameters[0].Value = "wap_novel_comments";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// @IsReCount is always sent as 0 from this class.
			parameters[4].Value = 0;
			// OrderType arrives as an int but is declared as a Bit parameter.
			parameters[5].Value = OrderType;
			// Here strWhere travels as a parameter value and is not spliced into this statement's
			// text; how it is applied is decided inside the procedure.
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text,strSql.ToString(),parameters);
		}
		/// <summary>
		/// Unlike the overload above, callers choose the shown columns (ShowFldName) and the sort
		/// column (OrderfldName) and pass TotalCount through; the result is the procedure's DataSet
		/// as returned.
		/// </summary>
		public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
		{

            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPageOrder");
            strSql.Append(" @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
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
            parameters[0].Value = "wap_novel_comments";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // @StatfldName is always an empty string from this class.
            parameters[3].Value = "";
            // TotalCount is forwarded as given; this class does not compute it.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
        /// <summary>
        /// Runs the same procedure call as the DataSet overload above, then maps each returned row
        /// into a model.
        /// </summary>
        public List<wap_novel_comments_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {

            StringBuilder strSql = new StringBuilder();
            // Created up front, but handed back only when at least one row came back.
            List<wap_novel_comments_Model> list = new List<wap_novel_comments_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder");
            strSql.Append(" @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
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
            parameters[0].Value = "wap_novel_comments";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // No DataSet, no table or no rows all lead to null rather than an empty list, so
            // callers must check for null before iterating.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Every mapped column must be in the result; if ShowFldName leaves one out, the
                // DataRow indexer throws ArgumentException.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    wap_novel_comments_Model tempModel = new wap_novel_comments_Model();
                    // Same empty-text rule as GetModel: a NULL column keeps the property's
                    // default.
                    if (dr["id"].ToString() != "")
                    {
                        tempModel.id = long.Parse(dr["id"].ToString());
                    }
                    if (dr["siteid"].ToString() != "")
                    {
                        tempModel.siteid = long.Parse(dr["siteid"].ToString());
                    }
                    if (dr["bookId"].ToString() != "")
                    {
                        tempModel.bookId = long.Parse(dr["bookId"].ToString());
                    }
                    if (dr["sectionId"].ToString() != "")
                    {
                        tempModel.sectionId = long.Parse(dr["sectionId"].ToString());
                    }
                    if (dr["userid"].ToString() != "")
                    {
                        tempModel.userid = long.Parse(dr["userid"].ToString());
                    }
                    tempModel.nickname = dr["nickname"].ToString();
                    tempModel.book_content = dr["book_content"].ToString();
                    if (dr["book_top"].ToString() != "")
                    {
                        tempModel.book_top = long.Parse(dr["book_top"].ToString());
                    }
                    if (dr["addtime"].ToString() != "")
                    {
                        tempModel.addtime = Convert.ToDateTime(dr["addtime"]);
                    }
                    if (dr["ischeck"].ToString() != "")
                    {
                        tempModel.ischeck = long.Parse(dr["ischeck"].ToString());
                    }
                    if (dr["HangBiaoShi"].ToString() != "")
                    {
                        tempModel.HangBiaoShi = long.Parse(dr["HangBiaoShi"].ToString());
                    }
                    list.Add(tempModel);
                }
                return list;
            }

            return null;
        }


		#endregion  BasicMethod
	}
}
