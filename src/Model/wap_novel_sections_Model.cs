/*
 * Serializable holder for one novel section: plain get/set properties over private backing fields,
 * with no validation or derived values. Unlike the comments model, most property names here start
 * with a capital letter (SectionId, Siteid, BookId, AddTime), while book_re, ischeck, HangBiaoShi,
 * rank and needMoney do not. Any code that maps columns by property name must use these exact
 * spellings.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// 实体类wap_novel_sections_Model 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public class wap_novel_sections_Model
    {
        public wap_novel_sections_Model()
        { }
        #region Model
        /// <summary>
        /// Numeric fields start at 0, strings at null and _addtime at DateTime.MinValue until
        /// something assigns them.
        /// </summary>
        private long _sectionid;
        private long _siteid;
        private long _bookid;
        private long _volumeid;
        private string _sectiontitle;
        private long _charnum;
        private string _contenturl;
        private long _book_re;
        private DateTime _addtime;
        private long _ischeck;
        private long _hangbiaoshi;
        private long _needMoney;
        private long _rank;
        /// <summary>
        /// rank and needMoney have no description, but they work like the other properties; the
        /// this. prefix changes nothing.
        /// </summary>
        public long rank
        {
            set { _rank = value; }
            get { return this._rank; }
        }
        public long needMoney
        {
            set { _needMoney = value; }
            get { return this._needMoney; }
        }
        /// <summary>
        /// 小说章节ID
        /// </summary>
        public long SectionId
        {
            set { _sectionid = value; }
            get { return _sectionid; }
        }
        /// <summary>
        /// 站点ID
        /// </summary>
        public long Siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        /// <summary>
        /// 小说id
        /// </summary>
        public long BookId
        {
            set { _bookid = value; }
            get { return _bookid; }
        }
        /// <summary>
        /// 卷id
        /// </summary>
        public long VolumeId
        {
            set { _volumeid = value; }
            get { return _volumeid; }
        }
        /// <summary>
        /// 章节标题
        /// </summary>
        public string SectionTitle
        {
            set { _sectiontitle = value; }
            get { return _sectiontitle; }
        }
        /// <summary>
        /// 字数
        /// </summary>
        public long CharNum
        {
            set { _charnum = value; }
            get { return _charnum; }
        }
        /// <summary>
        /// 文件名
        /// </summary>
        public string ContentURL
        {
            set { _contenturl = value; }
            get { return _contenturl; }
        }
        /// <summary>
        /// 回复计数
        /// </summary>
        public long book_re
        {
            set { _book_re = value; }
            get { return _book_re; }
        }
        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        /// <summary>
        /// 审核
        /// </summary>
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        /// <summary>
        /// 行标识
        /// </summary>
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
