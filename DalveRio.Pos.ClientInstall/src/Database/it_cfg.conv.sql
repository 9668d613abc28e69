-- Brings an existing it_cfg database to the schema of it_cfg.create.sql. Runs against it_cfg.
-- No earlier it_cfg schema is known, so there is nothing to convert yet.
SET NOCOUNT ON;
GO
