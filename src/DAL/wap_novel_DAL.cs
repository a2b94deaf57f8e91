/*
 * Reads and writes rows of the wap_novel table on SQL Server and maps them to and from
 * wap_novel_Model objects. Every query goes through DbHelperSQL, using a connection string that
 * the constructor resolves once from an instance name. Single-row reads and the paged list reader
 * all convert a row field by field: each numeric or date column is parsed only when its text form
 * is non-empty, so database NULLs leave the model's default value in place. Filters and ordering
 * for the list and count methods are SQL text fragments that are joined into the statement as
 * given. The paged reads run the stored procedures UP_GetRecordByPage and UP_GetRecordByPageOrder
 * through an exec statement with named parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using System.Collections.Generic;
using BralaRia.ClassManager.Model; 
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 类wap_novel_DAL。
	/// </summary>
	public class wap_novel_DAL
	{
		/// <summary>
		/// Holds the instance name used to look up the connection string; the constructor replaces
		/// this initial value before any query can run.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		/// <summary>
		/// Connection string shared by every method below; it stays empty until the constructor
		/// fills it in.
		/// </summary>
		private string _ConnStr = "";
		/// <summary>
		/// Resolves the connection string once, at construction; later changes to configuration are
		/// not picked up by an existing instance.
		/// </summary>
		public wap_novel_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			// Every data method uses _ConnStr and never reads _InstanceName again, so this lookup
			// is the only place the instance name matters.
			_ConnStr=PubConstant.GetConnectionString(_InstanceName);
		}

		/// <summary>
		/// Inserts one row built from the model and returns the new row's identity value, or 0 when
		/// the batch returns no result; the model's id is not read, because the database assigns
		/// it.
		/// </summary>
		public int Add(wap_novel_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_novel(");
			// The column list here and the value list below must name the same 31 columns in the
			// same order, because INSERT pairs columns with values by position.
			strSql.Append("siteid,book_classid,book_title,book_author,book_img,book_info,CharNum,Protagonists,Process,Nature,Authorized,book_click,book_re,SectionsNum,VolumeNum,MonthClick,WeekClick,DayClick,FlowerClick,EggClick,FirstIssue,CollectionNum,RecommendNum,Star,LastClickTime,LastUpdateTime,LastUpdateBook,Oper_userid,Oper_time,ischeck,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@book_classid,@book_title,@book_author,@book_img,@book_info,@CharNum,@Protagonists,@Process,@Nature,@Authorized,@book_click,@book_re,@SectionsNum,@VolumeNum,@MonthClick,@WeekClick,@DayClick,@FlowerClick,@EggClick,@FirstIssue,@CollectionNum,@RecommendNum,@Star,@LastClickTime,@LastUpdateTime,@LastUpdateBook,@Oper_userid,@Oper_time,@ischeck,@HangBiaoShi)");
			// Running the SELECT in the same batch lets one ExecuteScalar call both insert the row
			// and return @@IDENTITY, the last identity value generated on this connection.
			strSql.Append(";select @@IDENTITY");
			// SqlParameter binds by name, so this array's order only has to match the index
			// assignments below, not the SQL text; adding a column means adding it to the SQL, to
			// this array and to the indexed assignments together.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_author", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NVarChar),
					new SqlParameter("@book_info", SqlDbType.NVarChar),
					new SqlParameter("@CharNum", SqlDbType.BigInt),
					new SqlParameter("@Protagonists", SqlDbType.NVarChar),
					new SqlParameter("@Process", SqlDbType.NVarChar),
					new SqlParameter("@Nature", SqlDbType.NVarChar),
					new SqlParameter("@Authorized", SqlDbType.NVarChar),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@SectionsNum", SqlDbType.BigInt),
					new SqlParameter("@VolumeNum", SqlDbType.BigInt),
					new SqlParameter("@MonthClick", SqlDbType.BigInt),
					new SqlParameter("@WeekClick", SqlDbType.BigInt),
					new SqlParameter("@DayClick", SqlDbType.BigInt),
					new SqlParameter("@FlowerClick", SqlDbType.BigInt),
					new SqlParameter("@EggClick", SqlDbType.BigInt),
					new SqlParameter("@FirstIssue", SqlDbType.Int),
					new SqlParameter("@CollectionNum", SqlDbType.BigInt),
					new SqlParameter("@RecommendNum", SqlDbType.BigInt),
					new SqlParameter("@Star", SqlDbType.NVarChar),
					new SqlParameter("@LastClickTime", SqlDbType.DateTime),
					new SqlParameter("@LastUpdateTime", SqlDbType.DateTime),
					new SqlParameter("@LastUpdateBook", SqlDbType.NText),
					new SqlParameter("@Oper_userid", SqlDbType.BigInt),
					new SqlParameter("@Oper_time", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Index n here is the nth entry declared above: for example, index 20 is @FirstIssue,
			// which is sent as Int, as are @ischeck and @HangBiaoShi, while GetModel parses all
			// three back into long.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.book_classid;
			parameters[2].Value = model.book_title;
			parameters[3].Value = model.book_author;
			parameters[4].Value = model.book_img;
			parameters[5].Value = model.book_info;
			parameters[6].Value = model.CharNum;
			parameters[7].Value = model.Protagonists;
			parameters[8].Value = model.Process;
			parameters[9].Value = model.Nature;
			parameters[10].Value = model.Authorized;
			parameters[11].Value = model.book_click;
			parameters[12].Value = model.book_re;
			parameters[13].Value = model.SectionsNum;
			parameters[14].Value = model.VolumeNum;
			parameters[15].Value = model.MonthClick;
			parameters[16].Value = model.WeekClick;
			parameters[17].Value = model.DayClick;
			parameters[18].Value = model.FlowerClick;
			parameters[19].Value = model.EggClick;
			parameters[20].Value = model.FirstIssue;
			parameters[21].Value = model.CollectionNum;
			parameters[22].Value = model.RecommendNum;
			parameters[23].Value = model.Star;
			parameters[24].Value = model.LastClickTime;
			parameters[25].Value = model.LastUpdateTime;
			parameters[26].Value = model.LastUpdateBook;
			parameters[27].Value = model.Oper_userid;
			parameters[28].Value = model.Oper_time;
			parameters[29].Value = model.ischeck;
			parameters[30].Value = model.HangBiaoShi;

			// ExecuteScalar returns the first column of the first row of the result, which here is
			// the value produced by the trailing SELECT @@IDENTITY.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// A null scalar means the batch returned no rows, and the caller sees 0 instead of an
			// id.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// Convert.ToInt32 throws OverflowException if the identity value is above
				// Int32.MaxValue, even though the id column is sent and read elsewhere as BigInt.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(wap_novel_Model model)
		{
			// Overwrites every column of the row whose id equals model.id with the model's values;
			// any field the caller left unset is written back as the model's default.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_novel set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("book_classid=@book_classid,");
			strSql.Append("book_title=@book_title,");
			strSql.Append("book_author=@book_author,");
			strSql.Append("book_img=@book_img,");
			strSql.Append("book_info=@book_info,");
			strSql.Append("CharNum=@CharNum,");
			strSql.Append("Protagonists=@Protagonists,");
			strSql.Append("Process=@Process,");
			strSql.Append("Nature=@Nature,");
			strSql.Append("Authorized=@Authorized,");
			strSql.Append("book_click=@book_click,");
			strSql.Append("book_re=@book_re,");
			strSql.Append("SectionsNum=@SectionsNum,");
			strSql.Append("VolumeNum=@VolumeNum,");
			strSql.Append("MonthClick=@MonthClick,");
			strSql.Append("WeekClick=@WeekClick,");
			strSql.Append("DayClick=@DayClick,");
			strSql.Append("FlowerClick=@FlowerClick,");
			strSql.Append("EggClick=@EggClick,");
			strSql.Append("FirstIssue=@FirstIssue,");
			strSql.Append("CollectionNum=@CollectionNum,");
			strSql.Append("RecommendNum=@RecommendNum,");
			strSql.Append("Star=@Star,");
			strSql.Append("LastClickTime=@LastClickTime,");
			strSql.Append("LastUpdateTime=@LastUpdateTime,");
			strSql.Append("LastUpdateBook=@LastUpdateBook,");
			strSql.Append("Oper_userid=@Oper_userid,");
			strSql.Append("Oper_time=@Oper_time,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// Only model.id chooses the row; if no row has that id, the statement changes nothing
			// and no error is raised.
			strSql.Append(" where id=@id  ");
			// @id comes first here, so every other parameter's index is one higher than in Add:
			// for example, @siteid is index 1 here but index 0 in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NVarChar),
					new SqlParameter("@book_author", SqlDbType.NVarChar),
					new SqlParameter("@book_img", SqlDbType.NVarChar),
					new SqlParameter("@book_info", SqlDbType.NVarChar),
					new SqlParameter("@CharNum", SqlDbType.BigInt),
					new SqlParameter("@Protagonists", SqlDbType.NVarChar),
					new SqlParameter("@Process", SqlDbType.NVarChar),
					new SqlParameter("@Nature", SqlDbType.NVarChar),
					new SqlParameter("@Authorized", SqlDbType.NVarChar),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@SectionsNum", SqlDbType.BigInt),
					new SqlParameter("@VolumeNum", SqlDbType.BigInt),
					new SqlParameter("@MonthClick", SqlDbType.BigInt),
					new SqlParameter("@WeekClick", SqlDbType.BigInt),
					new SqlParameter("@DayClick", SqlDbType.BigInt),
					new SqlParameter("@FlowerClick", SqlDbType.BigInt),
					new SqlParameter("@EggClick", SqlDbType.BigInt),
					new SqlParameter("@FirstIssue", SqlDbType.Int),
					new SqlParameter("@CollectionNum", SqlDbType.BigInt),
					new SqlParameter("@RecommendNum", SqlDbType.BigInt),
					new SqlParameter("@Star", SqlDbType.NVarChar),
					new SqlParameter("@LastClickTime", SqlDbType.DateTime),
					new SqlParameter("@LastUpdateTime", SqlDbType.DateTime),
					new SqlParameter("@LastUpdateBook", SqlDbType.NText),
					new SqlParameter("@Oper_userid", SqlDbType.BigInt),
					new SqlParameter("@Oper_time", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// The assignments follow the declared order above; index 31 is @HangBiaoShi, the last
			// of the 32 parameters.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.book_classid;
			parameters[3].Value = model.book_title;
			parameters[4].Value = model.book_author;
			parameters[5].Value = model.book_img;
			parameters[6].Value = model.book_info;
			parameters[7].Value = model.CharNum;
			parameters[8].Value = model.Protagonists;
			parameters[9].Value = model.Process;
			parameters[10].Value = model.Nature;
			parameters[11].Value = model.Authorized;
			parameters[12].Value = model.book_click;
			parameters[13].Value = model.book_re;
			parameters[14].Value = model.SectionsNum;
			parameters[15].Value = model.VolumeNum;
			parameters[16].Value = model.MonthClick;
			parameters[17].Value = model.WeekClick;
			parameters[18].Value = model.DayClick;
			parameters[19].Value = model.FlowerClick;
			parameters[20].Value = model.EggClick;
			parameters[21].Value = model.FirstIssue;
			parameters[22].Value = model.CollectionNum;
			parameters[23].Value = model.RecommendNum;
			parameters[24].Value = model.Star;
			parameters[25].Value = model.LastClickTime;
			parameters[26].Value = model.LastUpdateTime;
			parameters[27].Value = model.LastUpdateBook;
			parameters[28].Value = model.Oper_userid;
			parameters[29].Value = model.Oper_time;
			parameters[30].Value = model.ischeck;
			parameters[31].Value = model.HangBiaoShi;

			// The affected-row count is not returned, so callers cannot tell whether the id
			// matched any row.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Deletes the row with the given id; deleting an id that does not exist does nothing
			// and reports nothing.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_novel ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public wap_novel_Model GetModel(long id)
		{
			

			// Loads the row with the given id, or returns null when no row matches.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,book_classid,book_title,book_author,book_img,book_info,CharNum,Protagonists,Process,Nature,Authorized,book_click,book_re,SectionsNum,VolumeNum,MonthClick,WeekClick,DayClick,FlowerClick,EggClick,FirstIssue,CollectionNum,RecommendNum,Star,LastClickTime,LastUpdateTime,LastUpdateBook,Oper_userid,Oper_time,ischeck,HangBiaoShi from wap_novel ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// The model is created before the query runs and is discarded when no row comes back,
			// so a caller only gets a model for an existing row.
			wap_novel_Model model=new wap_novel_Model();
			// The first table in the DataSet holds the result of the single SELECT; the code below
			// reads only its first row.
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// An empty result leads to the null return at the end instead of an empty model.
			if(ds.Tables[0].Rows.Count>0)		{
				// A database NULL in a DataRow is DBNull, whose ToString() is empty, so this test
				// skips NULL columns and the model keeps its default of 0.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_classid"].ToString()!="")
				{
					model.book_classid=long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
				}
				// Text columns are copied without a check, so a NULL title or other text column
				// becomes an empty string rather than null.
				model.book_title=ds.Tables[0].Rows[0]["book_title"].ToString();
				model.book_author=ds.Tables[0].Rows[0]["book_author"].ToString();
				model.book_img=ds.Tables[0].Rows[0]["book_img"].ToString();
				model.book_info=ds.Tables[0].Rows[0]["book_info"].ToString();
				if(ds.Tables[0].Rows[0]["CharNum"].ToString()!="")
				{
					model.CharNum=long.Parse(ds.Tables[0].Rows[0]["CharNum"].ToString());
				}
				model.Protagonists=ds.Tables[0].Rows[0]["Protagonists"].ToString();
				model.Process=ds.Tables[0].Rows[0]["Process"].ToString();
				model.Nature=ds.Tables[0].Rows[0]["Nature"].ToString();
				model.Authorized=ds.Tables[0].Rows[0]["Authorized"].ToString();
				if(ds.Tables[0].Rows[0]["book_click"].ToString()!="")
				{
					model.book_click=long.Parse(ds.Tables[0].Rows[0]["book_click"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_re"].ToString()!="")
				{
					model.book_re=long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SectionsNum"].ToString()!="")
				{
					model.SectionsNum=long.Parse(ds.Tables[0].Rows[0]["SectionsNum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["VolumeNum"].ToString()!="")
				{
					model.VolumeNum=long.Parse(ds.Tables[0].Rows[0]["VolumeNum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["MonthClick"].ToString()!="")
				{
					model.MonthClick=long.Parse(ds.Tables[0].Rows[0]["MonthClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["WeekClick"].ToString()!="")
				{
					model.WeekClick=long.Parse(ds.Tables[0].Rows[0]["WeekClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["DayClick"].ToString()!="")
				{
					model.DayClick=long.Parse(ds.Tables[0].Rows[0]["DayClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["FlowerClick"].ToString()!="")
				{
					model.FlowerClick=long.Parse(ds.Tables[0].Rows[0]["FlowerClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["EggClick"].ToString()!="")
				{
					model.EggClick=long.Parse(ds.Tables[0].Rows[0]["EggClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["FirstIssue"].ToString()!="")
				{
					// FirstIssue is stored as Int but parsed here into long; any Int value fits,
					// so this parse cannot overflow.
					model.FirstIssue=long.Parse(ds.Tables[0].Rows[0]["FirstIssue"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CollectionNum"].ToString()!="")
				{
					model.CollectionNum=long.Parse(ds.Tables[0].Rows[0]["CollectionNum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["RecommendNum"].ToString()!="")
				{
					model.RecommendNum=long.Parse(ds.Tables[0].Rows[0]["RecommendNum"].ToString());
				}
				model.Star=ds.Tables[0].Rows[0]["Star"].ToString();
				if(ds.Tables[0].Rows[0]["LastClickTime"].ToString()!="")
				{
					// Date columns arrive as DateTime objects, and Convert.ToDateTime returns them
					// unchanged; NULL dates are skipped by the check above and keep the model's
					// default.
					model.LastClickTime=Convert.ToDateTime(ds.Tables[0].Rows[0]["LastClickTime"]);
				}
				if(ds.Tables[0].Rows[0]["LastUpdateTime"].ToString()!="")
				{
					model.LastUpdateTime=Convert.ToDateTime(ds.Tables[0].Rows[0]["LastUpdateTime"]);
				}
				model.LastUpdateBook=ds.Tables[0].Rows[0]["LastUpdateBook"].ToString();
				if(ds.Tables[0].Rows[0]["Oper_userid"].ToString()!="")
				{
					model.Oper_userid=long.Parse(ds.Tables[0].Rows[0]["Oper_userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Oper_time"].ToString()!="")
				{
					model.Oper_time=Convert.ToDateTime(ds.Tables[0].Rows[0]["Oper_time"]);
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					// ischeck and HangBiaoShi follow the same rule as the other numeric columns: a
					// NULL leaves 0 in the model.
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				// Reached only when a row was found; every column of the query has been copied
				// into the model by this point.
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
		public wap_novel_Model GetModel(string sqlwhere)
		{
			

			// Loads the first row that matches a caller-supplied SQL condition, or returns null
			// when none matches.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,siteid,book_classid,book_title,book_author,book_img,book_info,CharNum,Protagonists,Process,Nature,Authorized,book_click,book_re,SectionsNum,VolumeNum,MonthClick,WeekClick,DayClick,FlowerClick,EggClick,FirstIssue,CollectionNum,RecommendNum,Star,LastClickTime,LastUpdateTime,LastUpdateBook,Oper_userid,Oper_time,ischeck,HangBiaoShi from wap_novel ");
			// The fragment is joined into the statement as given, so it must be a complete, valid
			// T-SQL condition; an empty string leaves a bare "where" and the statement fails,
			// unlike GetListCount and GetList, which drop the where clause when the filter is
			// blank.
			strSql.Append(" where "+sqlwhere);
			// No parameters are bound, so every value in the condition has to be written inside
			// the fragment itself.
			SqlParameter[] parameters = {};

			wap_novel_Model model=new wap_novel_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// Because the query has TOP 1 and no ORDER BY, when several rows match, the server
			// decides which one comes back.
			if(ds.Tables[0].Rows.Count>0)		{
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_classid"].ToString()!="")
				{
					model.book_classid=long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
				}
				model.book_title=ds.Tables[0].Rows[0]["book_title"].ToString();
				model.book_author=ds.Tables[0].Rows[0]["book_author"].ToString();
				model.book_img=ds.Tables[0].Rows[0]["book_img"].ToString();
				model.book_info=ds.Tables[0].Rows[0]["book_info"].ToString();
				if(ds.Tables[0].Rows[0]["CharNum"].ToString()!="")
				{
					model.CharNum=long.Parse(ds.Tables[0].Rows[0]["CharNum"].ToString());
				}
				model.Protagonists=ds.Tables[0].Rows[0]["Protagonists"].ToString();
				model.Process=ds.Tables[0].Rows[0]["Process"].ToString();
				model.Nature=ds.Tables[0].Rows[0]["Nature"].ToString();
				model.Authorized=ds.Tables[0].Rows[0]["Authorized"].ToString();
				if(ds.Tables[0].Rows[0]["book_click"].ToString()!="")
				{
					model.book_click=long.Parse(ds.Tables[0].Rows[0]["book_click"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_re"].ToString()!="")
				{
					model.book_re=long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
				}
				if(ds.Tables[0].Rows[0]["SectionsNum"].ToString()!="")
				{
					model.SectionsNum=long.Parse(ds.Tables[0].Rows[0]["SectionsNum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["VolumeNum"].ToString()!="")
				{
					model.VolumeNum=long.Parse(ds.Tables[0].Rows[0]["VolumeNum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["MonthClick"].ToString()!="")
				{
					model.MonthClick=long.Parse(ds.Tables[0].Rows[0]["MonthClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["WeekClick"].ToString()!="")
				{
					model.WeekClick=long.Parse(ds.Tables[0].Rows[0]["WeekClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["DayClick"].ToString()!="")
				{
					model.DayClick=long.Parse(ds.Tables[0].Rows[0]["DayClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["FlowerClick"].ToString()!="")
				{
					model.FlowerClick=long.Parse(ds.Tables[0].Rows[0]["FlowerClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["EggClick"].ToString()!="")
				{
					model.EggClick=long.Parse(ds.Tables[0].Rows[0]["EggClick"].ToString());
				}
				if(ds.Tables[0].Rows[0]["FirstIssue"].ToString()!="")
				{
					model.FirstIssue=long.Parse(ds.Tables[0].Rows[0]["FirstIssue"].ToString());
				}
				if(ds.Tables[0].Rows[0]["CollectionNum"].ToString()!="")
				{
					model.CollectionNum=long.Parse(ds.Tables[0].Rows[0]["CollectionNum"].ToString());
				}
				if(ds.Tables[0].Rows[0]["RecommendNum"].ToString()!="")
				{
					model.RecommendNum=long.Parse(ds.Tables[0].Rows[0]["RecommendNum"].ToString());
				}
				model.Star=ds.Tables[0].Rows[0]["Star"].ToString();
				if(ds.Tables[0].Rows[0]["LastClickTime"].ToString()!="")
				{
					model.LastClickTime=Convert.ToDateTime(ds.Tables[0].Rows[0]["LastClickTime"]);
				}
				if(ds.Tables[0].Rows[0]["LastUpdateTime"].ToString()!="")
				{
					model.LastUpdateTime=Convert.ToDateTime(ds.Tables[0].Rows[0]["LastUpdateTime"]);
				}
				model.LastUpdateBook=ds.Tables[0].Rows[0]["LastUpdateBook"].ToString();
				if(ds.Tables[0].Rows[0]["Oper_userid"].ToString()!="")
				{
					model.Oper_userid=long.Parse(ds.Tables[0].Rows[0]["Oper_userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Oper_time"].ToString()!="")
				{
					model.Oper_time=Convert.ToDateTime(ds.Tables[0].Rows[0]["Oper_time"]);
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
		/// 获得总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Counts the rows matching an optional SQL condition; a blank or whitespace-only
			// condition counts the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_novel ");
			// Trim is called on strWhere, so it must not be null; pass an empty string to mean no
			// filter.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// COUNT(*) always returns one row, so the scalar is present; it goes through its text
			// form and int.Parse to become an int.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every column of every row matching the optional condition, in whatever order
			// the server returns them; a blank condition returns the whole table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,book_classid,book_title,book_author,book_img,book_info,CharNum,Protagonists,Process,Nature,Authorized,book_click,book_re,SectionsNum,VolumeNum,MonthClick,WeekClick,DayClick,FlowerClick,EggClick,FirstIssue,CollectionNum,RecommendNum,Star,LastClickTime,LastUpdateTime,LastUpdateBook,Oper_userid,Oper_time,ischeck,HangBiaoShi ");
			strSql.Append(" FROM wap_novel ");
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
			// Builds a SELECT with optional TOP, WHERE and ORDER BY; for example, Top=10, strWhere
			// "siteid=1" and filedOrder "id desc" produce "select  top 10 id,... FROM wap_novel
			// where siteid=1 order by id desc".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Zero or a negative Top leaves out the TOP clause, so all matching rows are returned.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,book_classid,book_title,book_author,book_img,book_info,CharNum,Protagonists,Process,Nature,Authorized,book_click,book_re,SectionsNum,VolumeNum,MonthClick,WeekClick,DayClick,FlowerClick,EggClick,FirstIssue,CollectionNum,RecommendNum,Star,LastClickTime,LastUpdateTime,LastUpdateBook,Oper_userid,Oper_time,ischeck,HangBiaoShi ");
			strSql.Append(" FROM wap_novel ");
			// Both strWhere and filedOrder are trimmed, so neither may be null; blank values drop
			// their clause.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				// filedOrder is inserted as raw text after ORDER BY, so it can name several
				// columns with directions, such as "LastUpdateTime desc, id".
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			// Runs the UP_GetRecordByPage procedure for one page of wap_novel and returns whatever
			// result sets the procedure produces.
			StringBuilder strSql=new StringBuilder();
			// The procedure is called through an EXEC text command, so the parameters are matched
			// by the @names in this text, not by the procedure's own parameter order.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
			// The table and the key field are fixed here; callers choose only the page size, the
			// page index, the ordering flag and the filter.
			parameters[0].Value="wap_novel";
			parameters[1].Value="hangbiaoshi";
			parameters[2].Value=PageSize;
			parameters[3].Value=PageIndex;
			// IsReCount is always sent as 0 from this method.
			parameters[4].Value=0;
			// OrderType is an int but is sent through a Bit parameter.
			parameters[5].Value=OrderType;
			// The filter is passed to the procedure as a VarChar value rather than joined into
			// this command's text.
			parameters[6].Value=strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,long OrderType)
		{
			// Runs UP_GetRecordByPageOrder against wap_novel_view with caller-chosen display and
			// ordering fields, and returns the raw DataSet.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
			// This reads the view wap_novel_view, not the base table, so the column names in
			// ShowFldName and OrderfldName must exist in that view.
			parameters[0].Value="wap_novel_view";
			parameters[1].Value=ShowFldName;
			parameters[2].Value=OrderfldName;
			// StatfldName is always sent as an empty string from this class.
			parameters[3].Value="";
			// TotalCount, PageSize and PageIndex are long arguments bound to Int parameters, so
			// each value must fit in 32 bits for the call to succeed.
			parameters[4].Value=TotalCount;
			parameters[5].Value=PageSize;
			parameters[6].Value=PageIndex;
			// As in the other paged call, IsReCount is fixed at 0 and OrderType is sent through a
			// Bit parameter.
			parameters[7].Value=0;
			parameters[8].Value=OrderType;
			parameters[9].Value=strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public List<wap_novel_Model> GetListVo(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,long OrderType)
		{
			// Makes the same procedure call as the paged GetList above, then converts each
			// returned row into a wap_novel_Model that also carries the classname column.
			StringBuilder strSql=new StringBuilder();
			// The list is created before the query, but the method returns null rather than this
			// empty list when no rows come back.
			List<wap_novel_Model> lstVo = new List<wap_novel_Model>();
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
			parameters[0].Value="wap_novel_view";
			parameters[1].Value=ShowFldName;
			parameters[2].Value=OrderfldName;
			parameters[3].Value="";
			parameters[4].Value=TotalCount;
			parameters[5].Value=PageSize;
			parameters[6].Value=PageIndex;
			parameters[7].Value=0;
			parameters[8].Value=OrderType;
			parameters[9].Value=strWhere;
			DataSet ds= DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// A missing DataSet, a DataSet with no tables, or an empty first table all return
			// null, so callers must check for null before iterating.
			if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
				return null;
			// Each row gets its own new model, and the list keeps the procedure's row order.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				wap_novel_Model model = new wap_novel_Model();
				// Every column read in this loop must be part of the result, so ShowFldName has to
				// select all of them; DataRow's indexer throws ArgumentException for a column name
				// it does not have.
				if(row["id"].ToString()!="")
				{
					model.id=long.Parse(row["id"].ToString());
				}
				if(row["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(row["siteid"].ToString());
				}
				if(row["book_classid"].ToString()!="")
				{
					model.book_classid=long.Parse(row["book_classid"].ToString());
				}
				model.book_title=row["book_title"].ToString();
				model.book_author=row["book_author"].ToString();
				model.book_img=row["book_img"].ToString();
				model.book_info=row["book_info"].ToString();
				if(row["CharNum"].ToString()!="")
				{
					model.CharNum=long.Parse(row["CharNum"].ToString());
				}
				model.Protagonists=row["Protagonists"].ToString();
				model.Process=row["Process"].ToString();
				model.Nature=row["Nature"].ToString();
				model.Authorized=row["Authorized"].ToString();
				if(row["book_click"].ToString()!="")
				{
					model.book_click=long.Parse(row["book_click"].ToString());
				}
				if(row["book_re"].ToString()!="")
				{
					model.book_re=long.Parse(row["book_re"].ToString());
				}
				if(row["SectionsNum"].ToString()!="")
				{
					model.SectionsNum=long.Parse(row["SectionsNum"].ToString());
				}
				if(row["VolumeNum"].ToString()!="")
				{
					model.VolumeNum=long.Parse(row["VolumeNum"].ToString());
				}
				if(row["MonthClick"].ToString()!="")
				{
					model.MonthClick=long.Parse(row["MonthClick"].ToString());
				}
				if(row["WeekClick"].ToString()!="")
				{
					model.WeekClick=long.Parse(row["WeekClick"].ToString());
				}
				if(row["DayClick"].ToString()!="")
				{
					model.DayClick=long.Parse(row["DayClick"].ToString());
				}
				if(row["FlowerClick"].ToString()!="")
				{
					model.FlowerClick=long.Parse(row["FlowerClick"].ToString());
				}
				if(row["EggClick"].ToString()!="")
				{
					model.EggClick=long.Parse(row["EggClick"].ToString());
				}
				if(row["FirstIssue"].ToString()!="")
				{
					model.FirstIssue=long.Parse(row["FirstIssue"].ToString());
				}
				if(row["CollectionNum"].ToString()!="")
				{
					model.CollectionNum=long.Parse(row["CollectionNum"].ToString());
				}
				if(row["RecommendNum"].ToString()!="")
				{
					model.RecommendNum=long.Parse(row["RecommendNum"].ToString());
				}
				model.Star=row["Star"].ToString();
				if(row["LastClickTime"].ToString()!="")
				{
					model.LastClickTime=Convert.ToDateTime(row["LastClickTime"]);
				}
				if(row["LastUpdateTime"].ToString()!="")
				{
					model.LastUpdateTime=Convert.ToDateTime(row["LastUpdateTime"]);
				}
				model.LastUpdateBook=row["LastUpdateBook"].ToString();
				if(row["Oper_userid"].ToString()!="")
				{
					model.Oper_userid=long.Parse(row["Oper_userid"].ToString());
				}
				if(row["Oper_time"].ToString()!="")
				{
					model.Oper_time=Convert.ToDateTime(row["Oper_time"]);
				}
				if(row["ischeck"].ToString()!="")
				{
					model.ischeck=long.Parse(row["ischeck"].ToString());
				}
				if(row["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(row["HangBiaoShi"].ToString());
				}
				// classname comes only from wap_novel_view; it is not set by GetModel or GetList,
				// which read the base table.
				model.classname = row["classname"].ToString();
				lstVo.Add(model);
			}
			// Holds at least one model here, because an empty result already returned null above.
			return lstVo;
		}
	}
}
