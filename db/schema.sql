-- ItLibraryV1 database for PostgreSQL 15, in place of the original SQL Server one: the tables that AmsContext
-- and SmartFormContext map, in schema "dbo" (EF6's default), one column per model property, and the five views.
-- Loaded by db/setup.sh; it re-creates schema dbo, so each load starts clean.
SET client_min_messages = warning;
DROP SCHEMA IF EXISTS dbo CASCADE;
CREATE SCHEMA dbo;

CREATE TABLE dbo."Ams_TRefAssetMerk" (
    "AssetMerkCode" text PRIMARY KEY,
    "AssetMerkName" text
);

CREATE TABLE dbo."Ams_TMasterAsset" (
    "AssetCode" text PRIMARY KEY,
    "AssetPpNo" text,
    "AssetPbNo" text,
    "AssetReceivedDate" timestamp,
    "AssetName" text,
    "AssetStatus" text,
    "AssetCategory" text,
    "AssetTypeCode" text,
    "AssetSite" text,
    "AssetLocation" text,
    "AssetCondition" boolean,
    "AssetPhoto" text,
    "AssetPath" text,
    "AssetSeries" text,
    "AssetMerk" text,
    "AssetSn" text,
    "SnPhoto" text,
    "SnPhotoPath" text,
    "AssetPrice" numeric,
    "AssetSpecification" text,
    "AssetUsedBy" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."Ams_TRefAssetType" (
    "AssetTypeCode" text PRIMARY KEY,
    "AssetTypeName" text
);

CREATE TABLE dbo."Ams_TTransAssetRequestDetail" (
    "RequestDetailId" text PRIMARY KEY,
    "RequestId" text,
    "BudgetFile" text,
    "BudgetPathFile" text,
    "IsUploadBudget" integer,
    "JobDescFile" text,
    "JobDescPathFile" text,
    "IsUploadJobdesc" integer,
    "StructureFile" text,
    "StructurePathFile" text,
    "IsUploadStructure" integer,
    "ApprovalDept" boolean,
    "ApprovalDeptBy" text,
    "ApprovalDeptDate" timestamp,
    "ApprovalDeptRemark" text,
    "ApprovalDeptEncode" text,
    "ApprovalDeptSign" text,
    "ApprovalDeptSignPath" text,
    "ApprovalPm" boolean,
    "ApprovalPmBy" text,
    "ApprovalPmDate" timestamp,
    "ApprovalPmRemark" text,
    "ApprovalPmEncode" text,
    "ApprovalPmSign" text,
    "ApprovalPmSignPath" text,
    "ApprovalCc" boolean,
    "ApprovalCcBy" text,
    "ApprovalCcDate" timestamp,
    "ApprovalCcRemark" text,
    "ApprovalCcEncode" text,
    "ApprovalCcSign" text,
    "ApprovalCcSignPath" text,
    "ApprovalItDev" boolean,
    "ApprovalItDevBy" text,
    "ApprovalItDevDate" timestamp,
    "ApprovalItDevRemark" text,
    "ApprovalItDevEncode" text,
    "ApprovalItDevSign" text,
    "ApprovalItDevSignPath" text,
    "ApprovalItOps" boolean,
    "ApprovalItOpsBy" text,
    "ApprovalItOpsDate" timestamp,
    "ApprovalItOpsRemark" text,
    "ApprovalItOpsEncode" text,
    "ApprovalItOpsSign" text,
    "ApprovalItOpsSignPath" text,
    "ApprovalThinktank" boolean,
    "ApprovalThinktankBy" text,
    "ApprovalThinktankDate" timestamp,
    "ApprovalThinktankRemark" text,
    "ApprovalThinktankEncode" text,
    "ApprovalThinktankSign" text,
    "ApprovalThinktankSignPath" text,
    "ApprovalDirector" boolean,
    "ApprovalDirectorBy" text,
    "ApprovalDirectorDate" timestamp,
    "ApprovalDirectorRemark" text,
    "ApprovalDirectorEncode" text,
    "ApprovalDirectorSign" text,
    "ApprovalDirectorSignPath" text,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."Ams_TTransAssetRequest" (
    "RequestId" text PRIMARY KEY,
    "RequestNumber" text,
    "RequestDate" timestamp NOT NULL,
    "RequestNik" text,
    "RequestDept" text,
    "RequestSite" text,
    "RequestLevel" text,
    "RequestAccess" text,
    "AssetTypeCode" text,
    "RequestSpec" text,
    "RequestOwning" integer,
    "PreviousAssetCode" text,
    "PreviousAssetCondition" integer,
    "RequestRemark" text,
    "IsItProcessed" boolean,
    "AssetRecommendation" integer,
    "AssetCode" text,
    "IdStandardization" text,
    "IsHrProcessed" boolean,
    "MpStatus" integer,
    "IsCcProcessed" boolean,
    "BudgetStatus" boolean,
    "BudgetYearPeriod" text,
    "BudgetMonthPeriod" text,
    "ItProcessedBy" text,
    "ItProcessedRemark" text,
    "ItProcessEncode" text,
    "ItProcessSign" text,
    "ItProcessSignPath" text,
    "ItProcessedDate" timestamp,
    "HrProcessedBy" text,
    "HrProcessedRemark" text,
    "HrProcessedDate" timestamp,
    "HrProcessEncode" text,
    "HrProcessSign" text,
    "hrProcessSignPath" text,
    "CcProcessedBy" text,
    "CcProcessedRemark" text,
    "CcProcessedDate" timestamp,
    "CcProcessEncode" text,
    "CcProcessSign" text,
    "CcProcessSignPath" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."Ams_TMasterStandardization" (
    "IdStandardization" text PRIMARY KEY,
    "AssetTypeCode" text,
    "StandardDept" text,
    "StandardLevel" text,
    "StandardLevelName" text,
    "StandardSite" text,
    "StandardSpec" text,
    "StandardApp" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."Ams_TTransAssetBreakdown" (
    "IdBreakdown" text PRIMARY KEY,
    "AssetBreakdownNumber" text,
    "ReportedBy" text,
    "ReportedDept" text,
    "ReportedSite" text,
    "ReportedLevel" text,
    "ReportedSignEncode" text,
    "ReportedSignName" text,
    "ReportedSignPath" text,
    "AssetTypeCode" text,
    "AssetCode" text,
    "BreakdownDesc" text,
    "BreakdownChronology" text,
    "BreakdownRemark" text,
    "IsAccepted" boolean,
    "AcceptedBy" text,
    "AcceptedSite" text,
    "AcceptedLevel" text,
    "AcceptedDate" timestamp,
    "AcceptedRemark" text,
    "AcceptedSignEncode" text,
    "AcceptedSignName" text,
    "AcceptedSignPath" text,
    "IsHrValidation" boolean,
    "ValidationBy" text,
    "ValidationSite" text,
    "ValidationLevel" text,
    "ValidationDate" timestamp,
    "ValidationRemark" text,
    "HrSignEncode" text,
    "HrSignName" text,
    "HrSignPath" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."Ams_TTransAssetHandout" (
    "IdAssetHandout" text PRIMARY KEY,
    "AssetHandoutNumber" text,
    "AssetHandoutSite" text,
    "AssetHandoutDate" timestamp,
    "RequestNumber" text,
    "AssetCode" text,
    "IsItProcessed" boolean,
    "ItProcessedBy" text,
    "ItProcessedDate" timestamp,
    "IsItDigitalSign" boolean,
    "ItSignEncode" text,
    "ItDigitalSignName" text,
    "ItDigitalSignPath" text,
    "IsUserAccepted" boolean,
    "UserAcceptedBy" text,
    "UserAcceptedDate" timestamp,
    "IsUserDigitalSign" boolean,
    "UserSignEncode" text,
    "UserDigitalSignName" text,
    "UserDigitalSignPath" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."Ams_TRefAssetLog" (
    "IdAssetLog" text PRIMARY KEY,
    "AssetCode" text,
    "AssetLastLocation" text,
    "AssetLastSite" text,
    "AssetLastUser" text,
    "RequestNumber" text,
    "CreatedBy" text,
    "CreatedDate" timestamp
);

CREATE TABLE dbo."FM_SMAP_007_BSS" (
    "IdSmapGivingForm" text PRIMARY KEY,
    "FormNo" text,
    "NikRequester" text,
    "PositionRequester" text,
    "EmailRequester" text,
    "SiteRequester" text,
    "DeptRequester" text,
    "PhoneRequester" text,
    "RequestAttachment" text,
    "GivingCategory" text,
    "SubGivingCategory" text,
    "GivingActivity" text,
    "GivingDate" timestamp,
    "GivingPrice" numeric,
    "GivingPlace" text,
    "GivingTo" text,
    "GivingPosition" text,
    "GivingOrganization" text,
    "GivingAddress" text,
    "GivingRelations" text,
    "GivingPurpose" text,
    "GivingChronology" text,
    "IsApprove" boolean,
    "ApproveBy" text,
    "ApproveDate" timestamp,
    "ApproveRemark" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."FM_OD_009_BSS_MASTER" (
    "IdSs" text PRIMARY KEY,
    "SsDate" timestamp,
    "SsNo" text,
    "SsNik" text,
    "SsDept" text,
    "SsSite" text,
    "IsQuality" boolean,
    "IsCost" boolean,
    "IsDelivery" boolean,
    "IsSafety" boolean,
    "IsMorale" boolean,
    "SsTitle" text,
    "DeviationDate" timestamp,
    "DeviationLocation" text,
    "DeviationRelation" text,
    "DeviationDesc" text,
    "IdeaDesc" text,
    "ProcessDesc" text,
    "BenefitDesc" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."FM_LOG_031_BSS_DETAIL" (
    "IdChecklistFuelCompDetail" text PRIMARY KEY,
    "IdChecklistFuelComp" text,
    "ChecklistWeek" integer,
    "IdQuestionaire" text,
    "ChecklistValue" integer,
    "ChecklistComment" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."FM_LOG_031_BSS_MASTER" (
    "IdChecklistFuelComp" text PRIMARY KEY,
    "ChecklistDate" timestamp,
    "ChecklistYear" integer,
    "ChecklistMonth" integer,
    "ChecklistBy" text,
    "IsFogcValidWeek1" boolean,
    "FogcyByWeek1" text,
    "FogcDateWeek1" timestamp,
    "FogcRemarkWeek1" text,
    "IsSectionValidWeek1" boolean,
    "SectionByWeek1" text,
    "SectionDateWeek1" timestamp,
    "SectionRemarkWeek1" text,
    "IsFogcValidWeek2" boolean,
    "FogcyByWeek2" text,
    "FogcDateWeek2" timestamp,
    "FogcRemarkWeek2" text,
    "IsSectionValidWeek2" boolean,
    "SectionByWeek2" text,
    "SectionDateWeek2" timestamp,
    "SectionRemarkWeek2" text,
    "IsFogcValidWeek3" boolean,
    "FogcyByWeek3" text,
    "FogcDateWeek3" timestamp,
    "FogcRemarkWeek3" text,
    "IsSectionValidWeek3" boolean,
    "SectionByWeek3" text,
    "SectionDateWeek3" timestamp,
    "SectionRemarkWeek3" text,
    "IsFogcValidWeek4" boolean,
    "FogcyByWeek4" text,
    "FogcDateWeek4" timestamp,
    "FogcRemarkWeek4" text,
    "IsSectionValidWeek4" boolean,
    "SectionByWeek4" text,
    "SectionDateWeek4" timestamp,
    "SectionRemarkWeek4" text,
    "IsFogcValidWeek5" boolean,
    "FogcyByWeek5" text,
    "FogcDateWeek5" timestamp,
    "FogcRemarkWeek5" text,
    "IsSectionValidWeek5" boolean,
    "SectionByWeek5" text,
    "SectionDateWeek5" timestamp,
    "SectionRemarkWeek5" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."FM_LOG_032_BSS_DETAIL" (
    "IdChecklistLubeCompDetail" text PRIMARY KEY,
    "IdChecklistLubeComp" text,
    "ChecklistWeek" integer,
    "IdQuestionaire" text,
    "ChecklistValue" integer,
    "ChecklistComment" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."FM_LOG_032_BSS_MASTER" (
    "IdChecklistLubeComp" text PRIMARY KEY,
    "ChecklistDate" timestamp,
    "ChecklistYear" integer,
    "ChecklistMonth" integer,
    "ChecklistBy" text,
    "IsFogcValidWeek1" boolean,
    "FogcyByWeek1" text,
    "FogcDateWeek1" timestamp,
    "FogcRemarkWeek1" text,
    "IsSectionValidWeek1" boolean,
    "SectionByWeek1" text,
    "SectionDateWeek1" timestamp,
    "SectionRemarkWeek1" text,
    "IsFogcValidWeek2" boolean,
    "FogcyByWeek2" text,
    "FogcDateWeek2" timestamp,
    "FogcRemarkWeek2" text,
    "IsSectionValidWeek2" boolean,
    "SectionByWeek2" text,
    "SectionDateWeek2" timestamp,
    "SectionRemarkWeek2" text,
    "IsFogcValidWeek3" boolean,
    "FogcyByWeek3" text,
    "FogcDateWeek3" timestamp,
    "FogcRemarkWeek3" text,
    "IsSectionValidWeek3" boolean,
    "SectionByWeek3" text,
    "SectionDateWeek3" timestamp,
    "SectionRemarkWeek3" text,
    "IsFogcValidWeek4" boolean,
    "FogcyByWeek4" text,
    "FogcDateWeek4" timestamp,
    "FogcRemarkWeek4" text,
    "IsSectionValidWeek4" boolean,
    "SectionByWeek4" text,
    "SectionDateWeek4" timestamp,
    "SectionRemarkWeek4" text,
    "IsFogcValidWeek5" boolean,
    "FogcyByWeek5" text,
    "FogcDateWeek5" timestamp,
    "FogcRemarkWeek5" text,
    "IsSectionValidWeek5" boolean,
    "SectionByWeek5" text,
    "SectionDateWeek5" timestamp,
    "SectionRemarkWeek5" text,
    "CreatedBy" text,
    "CreatedDate" timestamp,
    "UpdatedBy" text,
    "UpdatedDate" timestamp
);

CREATE TABLE dbo."MasterMenu" (
    "id" integer GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY,
    "nama" text,
    "domain" text,
    "link" text,
    "parent" integer,
    "urutan" integer,
    "status" smallint,
    "created_at" timestamp,
    "updated_at" timestamp,
    "created_by" text,
    "updated_by" text,
    "role" text,
    "type" text
);

CREATE TABLE dbo."FM_REF_SMAP_007_BSS" (
    "GivingCategory" text PRIMARY KEY,
    "GivingCategoryDesc" text
);

CREATE TABLE dbo."FM_REF_ACTIVITY_SMAP_007_BSS" (
    "ActivityId" text PRIMARY KEY,
    "GivingCategory" text,
    "ActivityDesc" text
);

CREATE TABLE dbo."FM_REF_QUESTIONAIRE" (
    "IdQuestionaire" text PRIMARY KEY,
    "QuestionaireForm" text,
    "QuestionaireGroup" text,
    "SortNo" integer,
    "Questionaire" text,
    "QuestionaireScoreType" text,
    "QuestionaireScore" numeric
);

CREATE TABLE dbo."FM_REF_SUB_SMAP_007_BSS" (
    "SubGivingCategory" text PRIMARY KEY,
    "GivingCategory" text,
    "SubGivingCategoryDesc" text
);

CREATE TABLE dbo."MS_HS_LGN_SMART_FORM" (
    "no" integer GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY,
    "nik" text,
    "log_on" timestamp,
    "log_off" timestamp,
    "created_by" text,
    "created_at" timestamp,
    "updated_by" text,
    "updated_at" text
);

-- Laptops (assets whose type is named 'Laptop') counted per site, year and month of their last change
-- (UpdatedDate, else CreatedDate) and status; no status table exists, so StatusDesc repeats the status.
CREATE VIEW dbo."Ams_VwRefAssetLaptopStatus" AS
SELECT a."AssetSite" AS "SiteStatus",
    CAST(EXTRACT(YEAR FROM COALESCE(a."UpdatedDate", a."CreatedDate")) AS integer) AS "YearStatus",
    CAST(EXTRACT(MONTH FROM COALESCE(a."UpdatedDate", a."CreatedDate")) AS integer) AS "MonthStatus",
    a."AssetStatus" AS "StatusCode",
    a."AssetStatus" AS "StatusDesc",
    CAST(COUNT(*) AS integer) AS "TotalStatus"
FROM dbo."Ams_TMasterAsset" a
JOIN dbo."Ams_TRefAssetType" t ON t."AssetTypeCode" = a."AssetTypeCode"
WHERE t."AssetTypeName" = 'Laptop'
GROUP BY 1, 2, 3, 4;

-- Laptops counted per site and asset type code.
CREATE VIEW dbo."Ams_VwRefAssetLaptopPopulationAll" AS
SELECT a."AssetSite", a."AssetTypeCode", CAST(COUNT(*) AS integer) AS "TotalPerSite"
FROM dbo."Ams_TMasterAsset" a
JOIN dbo."Ams_TRefAssetType" t ON t."AssetTypeCode" = a."AssetTypeCode"
WHERE t."AssetTypeName" = 'Laptop'
GROUP BY a."AssetSite", a."AssetTypeCode";

-- Asset requests counted per site, year and month of RequestDate and recommendation.
CREATE VIEW dbo."Ams_VwRefAssetRequestTotal" AS
SELECT r."RequestSite" AS "KodeST",
    CAST(EXTRACT(YEAR FROM r."RequestDate") AS integer) AS "YearRequest",
    CAST(EXTRACT(MONTH FROM r."RequestDate") AS integer) AS "MonthRequest",
    r."AssetRecommendation",
    CAST(COUNT(*) AS integer) AS "TotalReq"
FROM dbo."Ams_TTransAssetRequest" r
GROUP BY 1, 2, 3, 4;

-- One row per checklist master of FM-LOG-031: WeekN counts its detail rows of week N, AverageScoreWeekN averages
-- their ChecklistValue, MonthToDate averages ChecklistValue over all its detail rows.
CREATE VIEW dbo."VW_FM_LOG_031_BSS_SummaryData" AS
SELECT m."IdChecklistFuelComp", m."ChecklistYear", m."ChecklistMonth", m."ChecklistBy",
    CAST(COUNT(d."IdChecklistFuelCompDetail") FILTER (WHERE d."ChecklistWeek" = 1) AS integer) AS "Week1",
    AVG(d."ChecklistValue") FILTER (WHERE d."ChecklistWeek" = 1) AS "AverageScoreWeek1",
    m."IsFogcValidWeek1",
    m."IsSectionValidWeek1",
    CAST(COUNT(d."IdChecklistFuelCompDetail") FILTER (WHERE d."ChecklistWeek" = 2) AS integer) AS "Week2",
    AVG(d."ChecklistValue") FILTER (WHERE d."ChecklistWeek" = 2) AS "AverageScoreWeek2",
    m."IsFogcValidWeek2",
    m."IsSectionValidWeek2",
    CAST(COUNT(d."IdChecklistFuelCompDetail") FILTER (WHERE d."ChecklistWeek" = 3) AS integer) AS "Week3",
    AVG(d."ChecklistValue") FILTER (WHERE d."ChecklistWeek" = 3) AS "AverageScoreWeek3",
    m."IsFogcValidWeek3",
    m."IsSectionValidWeek3",
    CAST(COUNT(d."IdChecklistFuelCompDetail") FILTER (WHERE d."ChecklistWeek" = 4) AS integer) AS "Week4",
    AVG(d."ChecklistValue") FILTER (WHERE d."ChecklistWeek" = 4) AS "AverageScoreWeek4",
    m."IsFogcValidWeek4",
    m."IsSectionValidWeek4",
    CAST(COUNT(d."IdChecklistFuelCompDetail") FILTER (WHERE d."ChecklistWeek" = 5) AS integer) AS "Week5",
    AVG(d."ChecklistValue") FILTER (WHERE d."ChecklistWeek" = 5) AS "AverageScoreWeek5",
    m."IsFogcValidWeek5",
    m."IsSectionValidWeek5",
    AVG(d."ChecklistValue") AS "MonthToDate"
FROM dbo."FM_LOG_031_BSS_MASTER" m
LEFT JOIN dbo."FM_LOG_031_BSS_DETAIL" d ON d."IdChecklistFuelComp" = m."IdChecklistFuelComp"
GROUP BY m."IdChecklistFuelComp";

-- One row per checklist master of FM-LOG-032: WeekN counts its detail rows of week N, AverageScoreWeekN averages
-- their ChecklistValue, MonthToDate averages ChecklistValue over all its detail rows.
CREATE VIEW dbo."VW_FM_LOG_032_BSS_SummaryData" AS
SELECT m."IdChecklistLubeComp", m."ChecklistYear", m."ChecklistMonth", m."ChecklistBy",
    CAST(COUNT(d."IdChecklistLubeCompDetail") FILTER (WHERE d."ChecklistWeek" = 1) AS integer) AS "Week1",
    AVG(d."ChecklistValue") FILTER (WHERE d."ChecklistWeek" = 1) AS "AverageScoreWeek1",
    m."IsFogcValidWeek1",
    m."IsSectionValidWeek1",
    CAST(COUNT(d."IdChecklistLubeCompDetail") FILTER (WHERE d."ChecklistWeek" = 2) AS integer) AS "Week2",
    AVG(d."ChecklistValue") FILTER (WHERE d."ChecklistWeek" = 2) AS "AverageScoreWeek2",
    m."IsFogcValidWeek2",
    m."IsSectionValidWeek2",
    CAST(COUNT(d."IdChecklistLubeCompDetail") FILTER (WHERE d."ChecklistWeek" = 3) AS integer) AS "Week3",
    AVG(d."ChecklistValue") FILTER (WHERE d."ChecklistWeek" = 3) AS "AverageScoreWeek3",
    m."IsFogcValidWeek3",
    m."IsSectionValidWeek3",
    CAST(COUNT(d."IdChecklistLubeCompDetail") FILTER (WHERE d."ChecklistWeek" = 4) AS integer) AS "Week4",
    AVG(d."ChecklistValue") FILTER (WHERE d."ChecklistWeek" = 4) AS "AverageScoreWeek4",
    m."IsFogcValidWeek4",
    m."IsSectionValidWeek4",
    CAST(COUNT(d."IdChecklistLubeCompDetail") FILTER (WHERE d."ChecklistWeek" = 5) AS integer) AS "Week5",
    AVG(d."ChecklistValue") FILTER (WHERE d."ChecklistWeek" = 5) AS "AverageScoreWeek5",
    m."IsFogcValidWeek5",
    m."IsSectionValidWeek5",
    AVG(d."ChecklistValue") AS "MonthToDate"
FROM dbo."FM_LOG_032_BSS_MASTER" m
LEFT JOIN dbo."FM_LOG_032_BSS_DETAIL" d ON d."IdChecklistLubeComp" = m."IdChecklistLubeComp"
GROUP BY m."IdChecklistLubeComp";
