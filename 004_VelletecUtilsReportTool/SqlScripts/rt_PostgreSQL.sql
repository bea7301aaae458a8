-- The report tool's tables for PostgreSQL (DbWrapper/PostgreSQLWrapper): identifiers as text, as the wrappers bind them.
CREATE TABLE rt_report_group (
	rg_ID varchar(36) NOT NULL PRIMARY KEY,
	rg_name varchar(255) NULL,
	rg_parent_rg_ID varchar(36) NULL
);

CREATE TABLE rt_report (
	rp_ID varchar(36) NOT NULL PRIMARY KEY,
	rp_owner_ID varchar(36) NULL,
	rp_state int NULL,
	rp_servicetype int NULL,
	rp_name varchar(255) NULL,
	rp_grup_rg_ID varchar(36) NULL,
	rp_hidden boolean NULL DEFAULT false
);

CREATE TABLE rt_presentation (
	prs_ID varchar(36) NOT NULL PRIMARY KEY,
	prs_data bytea NULL
);

CREATE TABLE rt_report_version (
	rv_ID varchar(36) NOT NULL PRIMARY KEY,
	rv_datasource text NULL,
	rv_presentation_type int NULL,
	rv_presentation_prs_ID varchar(36) NULL,
	rv_filter text NULL,
	rv_version varchar(50) NULL,
	rv_report_rp_ID varchar(36) NULL,
	rv_engine_ver varchar(50) NULL,
	rv_create_date timestamp NULL,
	rv_owner varchar(255) NULL,
	rv_version_stamp varchar(36) NULL
);
