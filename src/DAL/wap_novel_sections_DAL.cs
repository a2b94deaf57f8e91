/*
 * Reads and writes rows of the wap_novel_sections table for one database instance, whose
 * connection string is looked up once in the constructor and then used by every method. Add,
 * Update and Delete send parameterized text commands through DbHelperSQL. GetModel and GetListVo
 * turn result rows into wap_novel_sections_Model objects, parsing each numeric column only when
 * its text is non-empty. The other list methods return raw DataSets, built either from a SELECT
 * around caller text or from the paging procedures UP_GetRecordByPage and UP_GetRecordByPageOrder.
 * Where, order and field-list text from callers is appended to the SQL exactly as given.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model; 
using BralaRia.ClassManager.ExUtility;//Please add references
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_novel_sections
	/// </summary>
	public class wap_novel_sections_DAL
	{
        /// <summary>
        /// Default instance name; the constructor replaces it with its argument before the
        /// connection string is resolved.
        /// </summary>
        private string _InstanceName = "kelinkWAP_Check";
        /// <summary>
        /// 数据链接字符串
        /// </summary>
        private string _ConnStr = "";

        public wap_novel_sections_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // Must run after the field assignment above, because the lookup reads _InstanceName
            // rather than the argument.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_novel_sections_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_novel_sections(");
			strSql.Append("Siteid,BookId,VolumeId,SectionTitle,CharNum,ContentURL,book_re,AddTime,ischeck,HangBiaoShi,needMoney,rank)");
			strSql.Append(" values (");
			strSql.Append("@Siteid,@BookId,@VolumeId,@SectionTitle,@CharNum,@ContentURL,@book_re,@AddTime,@ischeck,@HangBiaoShi,@needMoney,@rank)");
            // Runs in the same batch as the insert, so the scalar value ExecuteScalar returns is
            // the identity produced for the new row.
            strSql.Append(";select @@IDENTITY");
			// Each index here must line up with the value assignments below. The two NVarChar
			// parameters have no size, so their size follows the assigned string.
			SqlParameter[] parameters = {
					new SqlParameter("@Siteid", SqlDbType.BigInt,8),
					new SqlParameter("@BookId", SqlDbType.BigInt,8),
					new SqlParameter("@VolumeId", SqlDbType.BigInt,8),
					new SqlParameter("@SectionTitle", SqlDbType.NVarChar),
					new SqlParameter("@CharNum", SqlDbType.BigInt,8),
					new SqlParameter("@ContentURL", SqlDbType.NVarChar),
					new SqlParameter("@book_re", SqlDbType.BigInt,8),
					new SqlParameter("@AddTime", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.Int,4),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int,4),
					new SqlParameter("@needMoney", SqlDbType.BigInt,8),
					new SqlParameter("@rank", SqlDbType.BigInt,8)};
			parameters[0].Value = model.Siteid;
			parameters[1].Value = model.BookId;
			parameters[2].Value = model.VolumeId;
			parameters[3].Value = model.SectionTitle;
			parameters[4].Value = model.CharNum;
			parameters[5].Value = model.ContentURL;
			parameters[6].Value = model.book_re;
			parameters[7].Value = model.AddTime;
			parameters[8].Value = model.ischeck;
			parameters[9].Value = model.HangBiaoShi;
			parameters[10].Value = model.needMoney;
			parameters[11].Value = model.rank;

            // ExecuteScalar yields the first column of the first row, which is the identity
            // selected above.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, System.Data.CommandType.Text, strSql.ToString(), parameters);
            // A null result is reported as 0, so callers can treat 0 as "no id obtained".
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 accepts the numeric identity value; for example 1234 returns
                // 1234, while a value above Int32.MaxValue throws OverflowException instead of
                // returning.
                return Convert.ToInt32(obj);
            }

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_novel_sections_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_novel_sections set ");
			strSql.Append("Siteid=@Siteid,");
			strSql.Append("BookId=@BookId,");
			strSql.Append("VolumeId=@VolumeId,");
			strSql.Append("SectionTitle=@SectionTitle,");
			strSql.Append("CharNum=@CharNum,");
			strSql.Append("ContentURL=@ContentURL,");
			strSql.Append("book_re=@book_re,");
			strSql.Append("AddTime=@AddTime,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("HangBiaoShi=@HangBiaoShi,");
			strSql.Append("needMoney=@needMoney,");
			strSql.Append("rank=@rank");
			// All twelve columns are written. Any model field the caller left at its default
			// overwrites the stored value, so models are normally loaded with GetModel and then
			// edited.
			strSql.Append(" where SectionId=@SectionId  ");
			SqlParameter[] parameters = {
					new SqlParameter("@SectionId", SqlDbType.BigInt,8),
					new SqlParameter("@Siteid", SqlDbType.BigInt,8),
					new SqlParameter("@BookId", SqlDbType.BigInt,8),
					new SqlParameter("@VolumeId", SqlDbType.BigInt,8),
					new SqlParameter("@SectionTitle", SqlDbType.NVarChar),
					new SqlParameter("@CharNum", SqlDbType.BigInt,8),
					new SqlParameter("@ContentURL", SqlDbType.NVarChar),
					new SqlParameter("@book_re", SqlDbType.BigInt,8),
					new SqlParameter("@AddTime", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.Int,4),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int,4),
					new SqlParameter("@needMoney", SqlDbType.BigInt,8),
					new SqlParameter("@rank", SqlDbType.BigInt,8)};
			// @SectionId sits at index 0 although it appears last in the SQL; binding is by name,
			// so only the index-to-value pairing here matters.
			parameters[0].Value = model.SectionId;
			parameters[1].Value = model.Siteid;
			parameters[2].Value = model.BookId;
			parameters[3].Value = model.VolumeId;
			parameters[4].Value = model.SectionTitle;
			parameters[5].Value = model.CharNum;
			parameters[6].Value = model.ContentURL;
			parameters[7].Value = model.book_re;
			parameters[8].Value = model.AddTime;
			parameters[9].Value = model.ischeck;
			parameters[10].Value = model.HangBiaoShi;
			parameters[11].Value = model.needMoney;
			parameters[12].Value = model.rank;

            // No affected-row count is read here, so a SectionId that matches no row passes
            // without any signal to the caller.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long SectionId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_novel_sections ");
			strSql.Append(" where SectionId=@SectionId ");
			SqlParameter[] parameters = {
					new SqlParameter("@SectionId", SqlDbType.BigInt)			};
			// Deletes every row with this SectionId; as in Update, the caller gets no count of
			// affected rows.
			parameters[0].Value = SectionId;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);		
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_novel_sections_Model GetModel(long SectionId)
		{
			StringBuilder strSql=new StringBuilder();
			// top 1 caps the result at one row, so at most one model is built.
			strSql.Append("select  top 1 SectionId,Siteid,BookId,VolumeId,SectionTitle,CharNum,ContentURL,book_re,AddTime,ischeck,HangBiaoShi,needMoney,rank from wap_novel_sections ");
			strSql.Append(" where SectionId=@SectionId ");
			SqlParameter[] parameters = {
					new SqlParameter("@SectionId", SqlDbType.BigInt)			};
			parameters[0].Value = SectionId;

			// The model is created before the query and is dropped if no row comes back.
			BralaRia.ClassManager.Model.wap_novel_sections_Model model=new BralaRia.ClassManager.Model.wap_novel_sections_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// Assumes the DataSet holds at least one table; only the row count is checked.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column turns into "" through DBNull.ToString(), so its parse is skipped
				// and the model keeps its default. For example, a NULL CharNum leaves
				// model.CharNum untouched, while "3500" sets it to 3500.
				if(ds.Tables[0].Rows[0]["SectionId"].ToString()!="")
				{
					model.SectionId=long.Parse(ds.Tables[0].Rows[0]["SectionId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Siteid"].ToString()!="")
				{
					model.Siteid=long.Parse(ds.Tables[0].Rows[0]["Siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BookId"].ToString()!="")
				{
					model.BookId=long.Parse(ds.Tables[0].Rows[0]["BookId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["VolumeId"].ToString()!="")
				{
					model.VolumeId=long.Parse(ds.Tables[0].Rows[0]["VolumeId"].ToString());
				}
				// Text columns are copied without a check, so a NULL title or URL becomes an empty
				// string, not null.
				model.SectionTitle=ds.Tables[0].Rows[0]["SectionTitle"].ToString();
				if(ds.Tables[0].Rows[0]["CharNum"].ToString()!="")
				{
					model.CharNum=long.Parse(ds.Tables[0].Rows[0]["CharNum"].ToString());
				}
				model.ContentURL=ds.Tables[0].Rows[0]["ContentURL"].ToString();
				if(ds.Tables[0].Rows[0]["book_re"].ToString()!="")
				{
					model.book_re=long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
				}
				if(ds.Tables[0].Rows[0]["AddTime"].ToString()!="")
				{
					// AddTime is converted from the column value itself, not from its text, after
					// the same empty-text check.
					model.AddTime=Convert.ToDateTime(ds.Tables[0].Rows[0]["AddTime"]);
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				if(ds.Tables[0].Rows[0]["needMoney"].ToString()!="")
				{
					model.needMoney=long.Parse(ds.Tables[0].Rows[0]["needMoney"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
				{
					model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
				}
				return model;
			}
			else
			{
				// No matching row gives null rather than an empty model, so callers must test for
				// null before use.
				return null;
			}
		}

        /// <summary>
        /// sqlWhere is appended after " where " with no empty check, so an empty string leaves a
        /// bare WHERE and the statement fails. With no ORDER BY, the server decides which matching
        /// row comes back.
        /// </summary>
        public BralaRia.ClassManager.Model.wap_novel_sections_Model GetModel(string sqlWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 SectionId,Siteid,BookId,VolumeId,SectionTitle,CharNum,ContentURL,book_re,AddTime,ischeck,HangBiaoShi,needMoney,rank from wap_novel_sections ");
            strSql.Append(" where ");
            strSql.Append(sqlWhere);		
			// The parameter array is empty, so any values must already be written into the
			// sqlWhere text.
			SqlParameter[] parameters =new SqlParameter[0];

            BralaRia.ClassManager.Model.wap_novel_sections_Model model = new BralaRia.ClassManager.Model.wap_novel_sections_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// Maps the row exactly as GetModel(long) does, including the null return when nothing
			// matches.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["SectionId"].ToString()!="")
				{
					model.SectionId=long.Parse(ds.Tables[0].Rows[0]["SectionId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Siteid"].ToString()!="")
				{
					model.Siteid=long.Parse(ds.Tables[0].Rows[0]["Siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["BookId"].ToString()!="")
				{
					model.BookId=long.Parse(ds.Tables[0].Rows[0]["BookId"].ToString());
				}
				if(ds.Tables[0].Rows[0]["VolumeId"].ToString()!="")
				{
					model.VolumeId=long.Parse(ds.Tables[0].Rows[0]["VolumeId"].ToString());
				}
				model.SectionTitle=ds.Tables[0].Rows[0]["SectionTitle"].ToString();
				if(ds.Tables[0].Rows[0]["CharNum"].ToString()!="")
				{
					model.CharNum=long.Parse(ds.Tables[0].Rows[0]["CharNum"].ToString());
				}
				model.ContentURL=ds.Tables[0].Rows[0]["ContentURL"].ToString();
				if(ds.Tables[0].Rows[0]["book_re"].ToString()!="")
				{
					model.book_re=long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
				}
				if(ds.Tables[0].Rows[0]["AddTime"].ToString()!="")
				{
					model.AddTime=Convert.ToDateTime(ds.Tables[0].Rows[0]["AddTime"]);
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				if(ds.Tables[0].Rows[0]["needMoney"].ToString()!="")
				{
					model.needMoney=long.Parse(ds.Tables[0].Rows[0]["needMoney"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
				{
					model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_novel_sections ");
			// Trim on a null strWhere throws NullReferenceException. An empty or whitespace-only
			// condition counts the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The count comes back as an object whose text is parsed into an int.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
			
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SectionId,Siteid,BookId,VolumeId,SectionTitle,CharNum,ContentURL,book_re,AddTime,ischeck,HangBiaoShi,needMoney,rank ");
			strSql.Append(" FROM wap_novel_sections ");
			// Same empty-condition rule as GetListCount; without a condition every row is
			// returned, in no set order.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top of zero or less adds no TOP clause. With Top=5 the text becomes "select  top 5
			// SectionId,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" SectionId,Siteid,BookId,VolumeId,SectionTitle,CharNum,ContentURL,book_re,AddTime,ischeck,HangBiaoShi,needMoney,rank ");
			strSql.Append(" FROM wap_novel_sections ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is inserted after "order by" exactly as given and is left out when blank.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Arguments are passed to the procedure by position, so their order in this text must
			// match its parameter list.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
											new SqlParameter("@tblName", SqlDbType.VarChar),
											new SqlParameter("@fldName", SqlDbType.VarChar),
											new SqlParameter("@PageSize", SqlDbType.Int),
											new SqlParameter("@PageIndex", SqlDbType.Int),
											new SqlParameter("@IsReCount", SqlDbType.Int),
											new SqlParameter("@OrderType", SqlDbType.Bit),
											new SqlParameter("@strWhere", SqlDbType.VarChar),
											};
			// The table name and the field name below are fixed, so this overload always pages
			// wap_novel_sections through the hangbiaoshi field.
			parameters[0].Value = "wap_novel_sections";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always sent as 0 by this method.
			parameters[4].Value = 0;
			// OrderType is an int but goes into a Bit parameter.
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}


        /// <summary>
        /// Unlike the overload above, the caller picks the displayed columns, the ordering field
        /// and the total count, and the call goes to UP_GetRecordByPageOrder.
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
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
											new SqlParameter("@strWhere", SqlDbType.VarChar),
											};
            parameters[0].Value = "wap_novel_sections";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string.
            parameters[3].Value = "";
            // TotalCount, PageSize and PageIndex are long arguments sent through Int parameters,
            // so their values must fit in 32 bits.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        /// <summary>
        /// Runs the same UP_GetRecordByPageOrder call as the overload above, but maps each returned
        /// row into a model instead of returning the DataSet.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_novel_sections_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<BralaRia.ClassManager.Model.wap_novel_sections_Model> reList = new List<BralaRia.ClassManager.Model.wap_novel_sections_Model>();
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
											new SqlParameter("@strWhere", SqlDbType.VarChar),
											};
            parameters[0].Value = "wap_novel_sections";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // A null DataSet, a missing table or zero rows all give null rather than an empty
            // list, so callers must test for null before looping.
            if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
            {
                return null;
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                BralaRia.ClassManager.Model.wap_novel_sections_Model model = new BralaRia.ClassManager.Model.wap_novel_sections_Model();
                // Every column read in this loop must be in the result, so ShowFldName has to
                // select all thirteen columns; reading a missing column name from a DataRow throws
                // ArgumentException.
                if (row["SectionId"].ToString() != "")
                {
                    model.SectionId = long.Parse(row["SectionId"].ToString());
                }
                if (row["Siteid"].ToString() != "")
                {
                    model.Siteid = long.Parse(row["Siteid"].ToString());
                }
                if (row["BookId"].ToString() != "")
                {
                    model.BookId = long.Parse(row["BookId"].ToString());
                }
                if (row["VolumeId"].ToString() != "")
                {
                    model.VolumeId = long.Parse(row["VolumeId"].ToString());
                }
                // Same NULL handling as GetModel: text columns become empty strings, numeric
                // columns keep the model default when empty.
                model.SectionTitle = row["SectionTitle"].ToString();
                if (row["CharNum"].ToString() != "")
                {
                    model.CharNum = long.Parse(row["CharNum"].ToString());
                }
                model.ContentURL = row["ContentURL"].ToString();
                if (row["book_re"].ToString() != "")
                {
                    model.book_re = long.Parse(row["book_re"].ToString());
                }
                if (row["AddTime"].ToString() != "")
                {
                    model.AddTime = Convert.ToDateTime(row["AddTime"]);
                }
                if (row["ischeck"].ToString() != "")
                {
                    model.ischeck = long.Parse(row["ischeck"].ToString());
                }
                if (row["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(row["HangBiaoShi"].ToString());
                }
                if (row["needMoney"].ToString() != "")
                {
                    model.needMoney = long.Parse(row["needMoney"].ToString());
                }
                if (row["rank"].ToString() != "")
                {
                    model.rank = long.Parse(row["rank"].ToString());
                }
                // Models are added in the order the procedure returned their rows, so the list
                // keeps the page order.
                reList.Add(model);
            }
            return reList;

        }
	}
}
