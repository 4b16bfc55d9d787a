/*
 * Entity Framework context for the asset tables, each DbSet querying and saving through the table
 * its entity type names. The connection comes from the name AmsContext.
 */
using System.Data.Entity;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Model
{
    public class AmsContext : DbContext
    {
        public AmsContext() : base("AmsContext")
        {
            // With proxies off, entities are plain instances, so related data is never lazy-loaded
            // and must be loaded explicitly.
            Configuration.ProxyCreationEnabled = false;

            // Timeout in seconds for every command this context issues: 300 gives each query or
            // save up to five minutes.
            Database.CommandTimeout = 300;
        }

        public virtual DbSet<AssetModel> Assets { get; set; }
        public virtual DbSet<AssetLogModel> AssetLogs { get; set; }
        public virtual DbSet<AssetTypeModel> AssetTypes { get; set; }
        public virtual DbSet<AssetMerkModel> AssetMerks { get; set; }
        public virtual DbSet<RequestModel> Requests { get; set; }
        public virtual DbSet<RequestDetailModel> RequestDetails { get; set; }
        public virtual DbSet<StandardizationModel> Standardizations { get; set; }
        public virtual DbSet<AssetHandoutModel> AssetHandouts { get; set; }
        public virtual DbSet<AssetBreakdownModel> AssetBreakdowns { get; set; }
        
        public virtual DbSet<ViewGraphAssetLaptopStatusModel> ViewGraphAssetLaptopStatuses { get; set; }
        public virtual DbSet<ViewGraphLaptopPopulationAllModel> ViewGraphLaptopPopulationAlls { get; set; }
        public virtual DbSet<ViewGraphAssetRequestTotalModel> ViewGraphAssetRequestTotals { get; set; }
    }
}
