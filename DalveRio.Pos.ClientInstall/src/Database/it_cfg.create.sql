-- Creates the it_cfg database (configuration copied from the configuration services) and its
-- tables. Runs against master; every step is skipped when its object already exists.
IF DB_ID(N'it_cfg') IS NULL
BEGIN
    CREATE DATABASE it_cfg;
    -- IgClientDbManager.RestoreDatabase moves the logical files it_cfgData and it_cfgLog.
    ALTER DATABASE it_cfg MODIFY FILE (NAME = N'it_cfg', NEWNAME = N'it_cfgData');
    ALTER DATABASE it_cfg MODIFY FILE (NAME = N'it_cfg_log', NEWNAME = N'it_cfgLog');
END
GO

USE it_cfg;
GO

IF OBJECT_ID(N'dbo.Configuration_State', N'U') IS NULL
CREATE TABLE dbo.Configuration_State (
    config_object_type      int      NOT NULL PRIMARY KEY,
    last_sync_utc_datetime  datetime NULL
);
GO

IF OBJECT_ID(N'dbo.Emp_Master', N'U') IS NULL
CREATE TABLE dbo.Emp_Master (
    emp_id            int          NOT NULL PRIMARY KEY,
    emp_card_no       nvarchar(50) NULL,
    emp_password      int          NULL,
    emp_pos_name      nvarchar(50) NULL,
    emp_terminate_dt  datetime     NULL
);
GO

IF OBJECT_ID(N'dbo.Emp_Jobcode_Join', N'U') IS NULL
CREATE TABLE dbo.Emp_Jobcode_Join (
    emp_id                int NOT NULL,
    jobcode_id            int NOT NULL,
    primary_jobcode_flag  bit NOT NULL,
    manager_flag          bit NOT NULL,
    PRIMARY KEY (emp_id, jobcode_id)
);
GO

IF OBJECT_ID(N'dbo.Jobcode_Master', N'U') IS NULL
CREATE TABLE dbo.Jobcode_Master (
    jobcode_id                   int NOT NULL PRIMARY KEY,
    jobcode_carryover_tips_flag  bit NULL
);
GO
