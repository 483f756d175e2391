/* 中心服务器（SQL Server，库 ACE）的表结构：SQL Server 替身以此建库 */
CREATE TABLE t_city (FCITYCODE nvarchar(20), FFULLCODE nvarchar(50) PRIMARY KEY, FCITYNAME nvarchar(50), FLEVEL int, FDETAIL nvarchar(200));
CREATE TABLE t_family (FFamilyCode nvarchar(50) PRIMARY KEY, FCityCode nvarchar(50), FInstitutionCode nvarchar(50), FMachineIMEI nvarchar(50),
  FName nvarchar(50), FAddress nvarchar(200), FUSE int);
CREATE TABLE t_customer (FFamilyCode nvarchar(50), FUserID int, FCustomerType int, FName nvarchar(50), FSex int, FBirthday datetime,
  FIDCARD nvarchar(50), FPHONE nvarchar(50), FMACHINEIMEI nvarchar(50), FUSE int);
CREATE TABLE t_BodyTest (UUID nvarchar(50) NOT NULL PRIMARY KEY, FLOGACCOUNT nvarchar(50), FDATE datetime, FTIME nvarchar(50),
  FNAME nvarchar(50), FSEX int, FMANTYPE int, FAGE int, FWEIGHT decimal(18,4), ENGWEIGHT decimal(18,4),
  FHEIGHT decimal(18,4), ENGHEIGHT decimal(18,4), FBMITESTV decimal(18,4), FTBFTESTV decimal(18,4),
  FTBWTESTV decimal(18,4), FVFITESTV decimal(18,4), FBMRTESTV decimal(18,4), FBMCTESTV decimal(18,4),
  FSMTESTV decimal(18,4), FZHPF decimal(18,4), FKCAL int, FKFACTOR decimal(18,4), FIDEALWEIGHT decimal(18,4),
  FCONTROLWEIGHT decimal(18,4), FCONTROLTBF decimal(18,4), FCONTROLSM decimal(18,4),
  FPJINFO nvarchar(4000), FJYINFO nvarchar(4000), FYJINFO nvarchar(4000),
  FBMILSTANDARDV decimal(18,4), FTBFLSTANDARDV decimal(18,4), FTBWLSTANDARDV decimal(18,4), FVFILSTANDARDV decimal(18,4),
  FBMRLSTANDARDV decimal(18,4), FBMCLSTANDARDV decimal(18,4), FSMLSTANDARDV decimal(18,4), FWEIGHTLSTANDARDV decimal(18,4),
  FBMIHSTANDARDV decimal(18,4), FTBFHSTANDARDV decimal(18,4), FTBWHSTANDARDV decimal(18,4), FVFIHSTANDARDV decimal(18,4),
  FBMRHSTANDARDV decimal(18,4), FBMCHSTANDARDV decimal(18,4), FSMHSTANDARDV decimal(18,4), FWEIGHTHSTANDARDV decimal(18,4),
  FBMIEVALUATIONV int, FTBFEVALUATIONV int, FTBWEVALUATIONV int, FVFIEVALUATIONV int,
  FBMREVALUATIONV int, FBMCEVALUATIONV int, FSMEVALUATIONV int,
  FBODYAGE int, FBLANCEUP decimal(18,4), FBLANCEDOWN decimal(18,4), FBLANCETOTAL decimal(18,4),
  FInstitutionCode nvarchar(50), FTestNo nvarchar(50), FGlobalReportID nvarchar(50), FPHONE nvarchar(50));
