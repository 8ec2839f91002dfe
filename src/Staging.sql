-- The staging database ICM_DATA's function and procedure (SQL Server): run it once in ICM_DATA
-- (see README, Start). DataSourceEntity.CheckICM_DATA creates them with these statements, but
-- ICMJOB sets DataSourceEntity.SkipCheckICM_DATA, so the imports' EXEC sp_FixCollations and the
-- relations' dbo.fn_MatchSubnet find them only when this script has run.
IF (select count(1) from sysobjects where name = 'fn_MatchSubnet') = 1
drop function dbo.fn_MatchSubnet
GO
create function dbo.fn_MatchSubnet(@ip bigint, @mask bigint) returns bit
begin
return case when ( ((@mask &0xff000000)) = 0xff000000 or (((@mask & 0xff000000)) = ((@ip &0xff000000))) )
and ( ((@mask &0xff0000)) = 0xff0000 or (((@mask & 0xff0000)) = ((@ip &0xff0000))) )
and ( ((@mask &0xff00)) = 0xff00 or (((@mask & 0xff00)) = ((@ip &0xff00))) )
and ( ((@mask &0xff))    = 255  or (((@mask & 0xff)) =     ((@ip &0xff)    )) ) then 1 else 0 end
end 
GO
if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[sp_FixCollations]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure [dbo].[sp_FixCollations]
GO
CREATE PROCEDURE [dbo].[sp_FixCollations](@tableName nvarchar(1000), @colName nvarchar(2000) = N'database_default')
AS
SET NOCOUNT ON
DECLARE @RC INT
DECLARE @colNameTest nvarchar(2000)
if (@colName = N'database_default') 
set @colNameTest = cast((SELECT DATABASEPROPERTYEX(db_name(), N'Collation')) as nvarchar(1000))
else
set @colNameTest = @colName


SET @RC = 1
WHILE @RC > 0
BEGIN
DECLARE @SQL nvarchar(max)
SELECT top 1 @SQL = N'ALTER TABLE [' + @tableName + N'] ALTER COLUMN [' + c.Name + N'] ' + t.name + N'('  +  + CASE WHEN c.prec = -1 THEN N'max' ELSE cast(c.prec as nvarchar(20)) END + N') COLLATE ' + @colName + N' NULL' + char(13) + char(10)
from sysobjects o
inner join syscolumns c on o.id = c.id
join systypes t on c.xtype = t.xtype
where o.name = @tableName and (c.collation IS NOT NULL AND c.collation <>  @colNameTest)
and c.xtype not in (99,35)
SET @RC = @@ROWCOUNT
EXEC(@SQL)
END
GO
