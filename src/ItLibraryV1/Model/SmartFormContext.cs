/*
 * Entity Framework context for the form database, resolved from the name SmartFormContext. It
 * exposes session and menu tables, and two checklist master/detail pairs sharing one questionnaire
 * reference. It also exposes the FM-SMAP-007 form with three lookup tables, the FM-OD-009-BSS
 * master, and two summary views. Each set queries through the table name its entity type maps to.
 */
using System.Data.Entity;
using ItLibraryV1.Model.SmartForm;

namespace ItLibraryV1.Model
{
    public class SmartFormContext : DbContext
    {
        public SmartFormContext() : base("SmartFormContext")
        {
            // Proxies are off, so nothing lazy-loads. Related rows, such as a master's details,
            // must be queried explicitly by key value.
            Configuration.ProxyCreationEnabled = false;

            // Gives every command from this context a 300-second timeout.
            Database.CommandTimeout = 300;
        }

        public virtual DbSet<FormSessionLoginModel> FormSessions { get; set; }
        public virtual DbSet<FormMenuMasterModel> MenuModels { get; set; }

        //LOG -- Logistik FM 031-BSS
        public virtual DbSet<Form031LOGMasterModel> Form031LOGMasters { get; set; }
        public virtual DbSet<Form031LOGDetailModel> Form031LOGDetails { get; set; }

        //LOG -- Logistik FM 032-BSS
        public virtual DbSet<Form032LOGMasterModel> Form032LOGMasters { get; set; }
        public virtual DbSet<Form032LOGDetailModel> Form032LOGDetails { get; set; }

        //REF QUESTIONAIRE
        public virtual DbSet<FormRefQuestionaireModel> FormRefQuestionaires { get; set; }

        //FM-SMAP-007
        public virtual DbSet<Form007SMAPModel> Form007SMAPs { get; set; }
        public virtual DbSet<FormRef007SmapModel> FormRef007Smaps { get; set; }
        public virtual DbSet<FormRefSub007SmapModel> FormRefSub007Smaps { get; set; }
        public virtual DbSet<FormRefActivity007SmapModel> FormRefActivity007Smaps { get; set; }

        //FM-OD-009-BSS
        public virtual DbSet<Form009ODMasterModel> Form009ODMasters { get; set; }

        //LOG -- Logistik FM 031-BSS -- View Summary
        public virtual DbSet<ViewForm031LOGSummaryModel> ViewForm031LOGSummaries { get; set; }

        //LOG -- Logistik FM 032-BSS -- View Summary
        public virtual DbSet<ViewForm032LOGSummaryModel> ViewForm032LOGSummaries { get; set; }
    }
}
