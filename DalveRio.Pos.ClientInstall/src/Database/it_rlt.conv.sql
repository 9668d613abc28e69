-- Brings an existing it_rlt database to the schema of it_rlt.create.sql. Runs against it_rlt.
-- The queries list these columns after the others, as later additions: an older database
-- gets them here.
IF COL_LENGTH(N'dbo.Emp_Shift_Data', N'grat_transfer_in_amt') IS NULL
    ALTER TABLE dbo.Emp_Shift_Data ADD grat_transfer_in_amt money NULL;
GO

IF COL_LENGTH(N'dbo.Emp_Shift_Data', N'grat_transfer_out_amt') IS NULL
    ALTER TABLE dbo.Emp_Shift_Data ADD grat_transfer_out_amt money NULL;
GO

IF COL_LENGTH(N'dbo.Emp_Shift_Tenders', N'tip_amt') IS NULL
    ALTER TABLE dbo.Emp_Shift_Tenders ADD tip_amt money NULL;
GO

IF COL_LENGTH(N'dbo.Terminal_Shift_Tender', N'tip_amt') IS NULL
    ALTER TABLE dbo.Terminal_Shift_Tender ADD tip_amt money NULL;
GO
