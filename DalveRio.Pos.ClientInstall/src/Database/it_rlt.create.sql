-- Creates the it_rlt database (the terminal's local checks, shifts and upload queue) and its
-- tables. Runs against master; every step is skipped when its object already exists.
-- No foreign keys: IgClientDbManager truncates every table.
IF DB_ID(N'it_rlt') IS NULL
BEGIN
    CREATE DATABASE it_rlt;
    -- IgClientDbManager.RestoreDatabase moves the logical files it_rltData and it_rltLog.
    ALTER DATABASE it_rlt MODIFY FILE (NAME = N'it_rlt', NEWNAME = N'it_rltData');
    ALTER DATABASE it_rlt MODIFY FILE (NAME = N'it_rlt_log', NEWNAME = N'it_rltLog');
END
GO

USE it_rlt;
GO

IF OBJECT_ID(N'dbo.Open_Checks', N'U') IS NULL
CREATE TABLE dbo.Open_Checks (
    check_no              int              NOT NULL PRIMARY KEY,
    check_type_id         smallint         NULL,
    discount_amt          money            NULL,
    grat_amt              money            NULL,
    locked_by_term_id     int              NULL,
    meal_period_id        int              NULL,
    num_covers            smallint         NULL,
    open_dttime           datetime         NULL,
    open_term_id          int              NULL,
    profit_center_id      int              NULL,
    sales_amt_gross       money            NULL,
    server_emp_id         int              NULL,
    server_pos_name       nvarchar(50)     NULL,
    service_charge_amt    money            NULL,
    table_alpha_no        nvarchar(50)     NULL,
    table_no              smallint         NULL,
    tax_amt               money            NULL,
    team_emp_ids          varchar(500)     NULL,
    tip_amt               money            NULL,
    check_guid            uniqueidentifier NULL,
    check_blob            image            NULL,
    reprint_count         int              NULL,
    utc_updated_datetime  datetime         NULL,
    split_seat_id         tinyint          NULL,
    scheduled_check       bigint           NULL,
    has_hold_items        int              NULL
);
GO

IF OBJECT_ID(N'dbo.Open_Checks_Revenue', N'U') IS NULL
CREATE TABLE dbo.Open_Checks_Revenue (
    check_no             int   NOT NULL,
    rev_cat_id           int   NOT NULL,
    discount_amt         money NULL,
    sales_amt_gross      money NULL,
    sales_tippable_flag  bit   NULL,
    tax_amt_incl_disc    money NULL,
    tax_amt_incl_sales   money NULL
);
GO

IF OBJECT_ID(N'dbo.Closed_Checks', N'U') IS NULL
CREATE TABLE dbo.Closed_Checks (
    check_guid        uniqueidentifier NULL,
    check_no          int              NOT NULL,
    closed_dttime     datetime         NOT NULL,
    check_status      tinyint          NULL,
    closed_term_id    int              NULL,
    cashier_emp_id    int              NULL,
    check_type_id     smallint         NULL,
    meal_period_id    int              NULL,
    open_dttime       datetime         NULL,
    profit_center_id  int              NULL,
    server_emp_ids    varchar(500)     NULL,
    table_alpha_no    nvarchar(50)     NULL,
    table_no          smallint         NULL,
    check_blob        image            NULL,
    PRIMARY KEY (check_no, closed_dttime)
);
GO

IF OBJECT_ID(N'dbo.Emp_Status', N'U') IS NULL
CREATE TABLE dbo.Emp_Status (
    emp_id                    int      NOT NULL PRIMARY KEY,
    actual_clockin_dttime     datetime NULL,
    clockin_jobcode_id        int      NULL,
    clockin_profit_center_id  int      NULL,
    clockin_term_id           int      NULL,
    default_table_layout_id   int      NULL
);
GO

IF OBJECT_ID(N'dbo.Emp_Shift', N'U') IS NULL
CREATE TABLE dbo.Emp_Shift (
    emp_id         int NOT NULL PRIMARY KEY,
    curr_shift_id  int NOT NULL
);
GO

IF OBJECT_ID(N'dbo.Emp_Shift_Data', N'U') IS NULL
CREATE TABLE dbo.Emp_Shift_Data (
    emp_id                     int      NOT NULL,
    shift_id                   int      NOT NULL,
    date_created               datetime NULL,
    date_first_update          datetime NULL,
    date_last_update           datetime NULL,
    date_reset                 datetime NULL,
    declared_tips_amt          money    NULL,
    discount_amt               money    NULL,
    grat_accum_amt             money    NULL,
    grat_carried_amt           money    NULL,
    grat_non_pay_amt           money    NULL,
    grat_paid_amt              money    NULL,
    server_num_closed_checks   int      NULL,
    num_covers                 int      NULL,
    refund_sales_amt           money    NULL,
    sales_amt_gross            money    NULL,
    tax_amt                    money    NULL,
    tip_accum_amt              money    NULL,
    tip_carried_amt            money    NULL,
    tip_paid_amt               money    NULL,
    tips_transfer_in_amt       money    NULL,
    tips_transfer_in_qty       int      NULL,
    tips_transfer_out_amt      money    NULL,
    tips_transfer_out_qty      int      NULL,
    server_num_refund_checks   int      NULL,
    num_refund_covers          int      NULL,
    tip_paid_count             int      NULL,
    charged_tip_amt            money    NULL,
    payable_grat_amt           money    NULL,
    payable_srvc_chrg_amt      money    NULL,
    total_grat_amt             money    NULL,
    total_srvc_chrg_amt        money    NULL,
    total_round_amt            money    NULL,
    num_void_checks            int      NULL,
    void_check_amt             money    NULL,
    num_void_items             int      NULL,
    void_item_amt              money    NULL,
    num_return_items           int      NULL,
    return_item_amt            money    NULL,
    open_check_count           int      NULL,
    num_loans                  int      NULL,
    loan_amt                   money    NULL,
    withdrawal_amt             money    NULL,
    num_withdrawals            int      NULL,
    cash_drop_amt              money    NULL,
    cashier_num_closed_checks  int      NULL,
    cashier_num_refund_checks  int      NULL,
    cashier_refund_check_amt   money    NULL,
    num_no_sales               int      NULL,
    paid_out_count             int      NULL,
    paid_out_amt               money    NULL,
    grat_transfer_in_amt       money    NULL,
    grat_transfer_out_amt      money    NULL,
    PRIMARY KEY (emp_id, shift_id)
);
GO

IF OBJECT_ID(N'dbo.Emp_Shift_Revenue', N'U') IS NULL
CREATE TABLE dbo.Emp_Shift_Revenue (
    emp_id               int   NOT NULL,
    shift_id             int   NOT NULL,
    rev_cat_id           int   NOT NULL,
    sales_amt_gross      money NULL,
    discount_amt         money NULL,
    irs_sales_amt_gross  money NULL,
    irs_discount_amt     money NULL,
    PRIMARY KEY (emp_id, shift_id, rev_cat_id)
);
GO

IF OBJECT_ID(N'dbo.Emp_Shift_Tenders', N'U') IS NULL
CREATE TABLE dbo.Emp_Shift_Tenders (
    emp_id               int   NOT NULL,
    shift_id             int   NOT NULL,
    tender_id            int   NOT NULL,
    num_tendered_checks  int   NULL,
    tender_qty           int   NULL,
    tender_amt           money NULL,
    received_curr_amt    money NULL,
    breakage_amt         money NULL,
    change_amt           money NULL,
    tip_amt              money NULL,
    PRIMARY KEY (emp_id, shift_id, tender_id)
);
GO

IF OBJECT_ID(N'dbo.Terminal_Shift', N'U') IS NULL
CREATE TABLE dbo.Terminal_Shift (
    term_id        int NOT NULL PRIMARY KEY,
    curr_shift_id  int NOT NULL
);
GO

IF OBJECT_ID(N'dbo.Terminal_Shift_Data', N'U') IS NULL
CREATE TABLE dbo.Terminal_Shift_Data (
    term_id            int      NOT NULL,
    shift_id           int      NOT NULL,
    date_created       datetime NULL,
    date_first_update  datetime NULL,
    date_last_update   datetime NULL,
    date_reset         datetime NULL,
    open_check_count   int      NULL,
    num_no_sales       int      NULL,
    num_loans          int      NULL,
    loan_amt           money    NULL,
    num_withdrawals    int      NULL,
    withdrawal_amt     money    NULL,
    cash_drop_amt      money    NULL,
    num_closed_checks  int      NULL,
    num_refund_checks  int      NULL,
    refund_check_amt   money    NULL,
    paid_out_count     int      NULL,
    paid_out_amt       money    NULL,
    PRIMARY KEY (term_id, shift_id)
);
GO

IF OBJECT_ID(N'dbo.Terminal_Shift_Tender', N'U') IS NULL
CREATE TABLE dbo.Terminal_Shift_Tender (
    term_id              int   NOT NULL,
    shift_id             int   NOT NULL,
    tender_id            int   NOT NULL,
    num_tendered_checks  int   NULL,
    tender_qty           int   NULL,
    tender_amt           money NULL,
    received_curr_amt    money NULL,
    breakage_amt         money NULL,
    change_amt           money NULL,
    tip_amt              money NULL,
    PRIMARY KEY (term_id, shift_id, tender_id)
);
GO

IF OBJECT_ID(N'dbo.Team_Serving', N'U') IS NULL
CREATE TABLE dbo.Team_Serving (
    team_id           int NOT NULL,
    profit_center_id  int NOT NULL,
    emp_id            int NOT NULL,
    PRIMARY KEY (team_id, profit_center_id, emp_id)
);
GO

IF OBJECT_ID(N'dbo.Profit_Center_Seq_Order_Numbers', N'U') IS NULL
CREATE TABLE dbo.Profit_Center_Seq_Order_Numbers (
    profit_center_id  int NOT NULL PRIMARY KEY,
    order_number      int NOT NULL
);
GO

-- Upload_Dead_Letter_Queue keeps the same columns in the same order: it is filled by
-- INSERT ... SELECT * FROM Upload_Queue, and its id is the original queue id.
IF OBJECT_ID(N'dbo.Upload_Queue', N'U') IS NULL
CREATE TABLE dbo.Upload_Queue (
    id        bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    term_id   int    NOT NULL,
    extra_id  int    NOT NULL,
    lsr_id    int    NOT NULL,
    [data]    image  NULL
);
GO

IF OBJECT_ID(N'dbo.Upload_Dead_Letter_Queue', N'U') IS NULL
CREATE TABLE dbo.Upload_Dead_Letter_Queue (
    id        bigint NOT NULL PRIMARY KEY,
    term_id   int    NOT NULL,
    extra_id  int    NOT NULL,
    lsr_id    int    NOT NULL,
    [data]    image  NULL
);
GO

IF OBJECT_ID(N'dbo.Exception_Tlog', N'U') IS NULL
CREATE TABLE dbo.Exception_Tlog (
    term_id         int      NOT NULL,
    lsr_id          int      NOT NULL,
    created_datedt  datetime NOT NULL,
    [data]          image    NULL
);
GO

-- One row once LssMigrationTask has moved the LSS_DB files into this database.
IF OBJECT_ID(N'dbo._Dat_To_Sql_Migration', N'U') IS NULL
CREATE TABLE dbo._Dat_To_Sql_Migration (
    completed  bit NOT NULL
);
GO
