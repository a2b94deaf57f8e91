-- The database of BralaRia.ClassManager on SQL Server: the tables that the DALs read and write,
-- the novels' classes, the view that the novels are paged from, and the two paging procedures.
CREATE TABLE wap_novel (
	id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	siteid bigint NULL,
	book_classid bigint NULL,
	book_title nvarchar(200) NULL,
	book_author nvarchar(100) NULL,
	book_img nvarchar(500) NULL,
	book_info nvarchar(max) NULL,
	CharNum bigint NULL,
	Protagonists nvarchar(200) NULL,
	Process nvarchar(50) NULL,
	Nature nvarchar(50) NULL,
	Authorized nvarchar(50) NULL,
	book_click bigint NULL,
	book_re bigint NULL,
	SectionsNum bigint NULL,
	VolumeNum bigint NULL,
	MonthClick bigint NULL,
	WeekClick bigint NULL,
	DayClick bigint NULL,
	FlowerClick bigint NULL,
	EggClick bigint NULL,
	FirstIssue int NULL,
	CollectionNum bigint NULL,
	RecommendNum bigint NULL,
	Star nvarchar(50) NULL,
	LastClickTime datetime NULL,
	LastUpdateTime datetime NULL,
	LastUpdateBook ntext NULL,
	Oper_userid bigint NULL,
	Oper_time datetime NULL,
	ischeck int NULL,
	HangBiaoShi int NULL
)
GO

CREATE TABLE wap_novel_volume (
	VolumeId bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	SiteId bigint NULL,
	BookId bigint NULL,
	VolumeName nvarchar(200) NULL,
	OrderNum bigint NULL,
	HangBiaoShi int NULL
)
GO

CREATE TABLE wap_novel_sections (
	SectionId bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	Siteid bigint NULL,
	BookId bigint NULL,
	VolumeId bigint NULL,
	SectionTitle nvarchar(200) NULL,
	CharNum bigint NULL,
	ContentURL nvarchar(500) NULL,
	book_re bigint NULL,
	AddTime datetime NULL,
	ischeck int NULL,
	HangBiaoShi int NULL,
	needMoney bigint NULL,
	rank bigint NULL
)
GO

CREATE TABLE wap_novel_comments (
	id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	siteid bigint NULL,
	bookId bigint NULL,
	sectionId bigint NULL,
	userid bigint NULL,
	nickname nvarchar(100) NULL,
	book_content nvarchar(max) NULL,
	book_top int NULL,
	addtime datetime NULL,
	ischeck int NULL,
	HangBiaoShi int NULL
)
GO

CREATE TABLE class (
	classid bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
	classname nvarchar(100) NULL
)
GO

CREATE VIEW wap_novel_view
AS
SELECT wap_novel.*, class.classname
FROM wap_novel LEFT JOIN class ON wap_novel.book_classid = class.classid
GO

-- Page @PageIndex (from 1) of @PageSize rows, the columns listed in @fldName of @tblName, of the rows
-- matching @strWhere (a condition without "where"; empty means all), ordered by @OrderfldName,
-- descending when @OrderType <> 0. When @IsReCount <> 0 the count of matching rows comes back as a
-- second result. @StatfldName and @TotalCount are accepted and not used.
CREATE PROCEDURE UP_GetRecordByPageOrder
	@tblName varchar(255),
	@fldName varchar(4000) = '*',
	@OrderfldName varchar(255),
	@StatfldName varchar(255) = '',
	@TotalCount int = 0,
	@PageSize int = 10,
	@PageIndex int = 1,
	@IsReCount int = 0,
	@OrderType bit = 0,
	@strWhere varchar(4000) = ''
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @strFilter varchar(4100), @strSQL varchar(8000)
	SET @strFilter = CASE WHEN ISNULL(@strWhere, '') = '' THEN '' ELSE ' where ' + @strWhere END
	SET @strSQL = 'select ' + @fldName + ' from [' + @tblName + ']' + @strFilter
		+ ' order by ' + @OrderfldName + CASE WHEN @OrderType <> 0 THEN ' desc' ELSE ' asc' END
		+ ' offset ' + CAST((@PageIndex - 1) * @PageSize AS varchar(20)) + ' rows fetch next '
		+ CAST(@PageSize AS varchar(20)) + ' rows only'
	IF @IsReCount <> 0
		SET @strSQL = @strSQL + '; select count(*) as Total from [' + @tblName + ']' + @strFilter
	EXEC (@strSQL)
END
GO

-- The same page of every column of @tblName, ordered by the field @fldName.
CREATE PROCEDURE UP_GetRecordByPage
	@tblName varchar(255),
	@fldName varchar(255),
	@PageSize int = 10,
	@PageIndex int = 1,
	@IsReCount int = 0,
	@OrderType bit = 0,
	@strWhere varchar(4000) = ''
AS
BEGIN
	SET NOCOUNT ON
	EXEC UP_GetRecordByPageOrder @tblName, '*', @fldName, '', 0, @PageSize, @PageIndex, @IsReCount, @OrderType, @strWhere
END
GO
