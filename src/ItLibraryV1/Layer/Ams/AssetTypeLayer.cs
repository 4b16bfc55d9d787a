/*
 * Exposes asset type rows as an untracked query and stages writes to them on AmsContext.
 * SaveChanges commits whatever was staged since the last call.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Layer.Ams
{
    public class AssetTypeLayer
    {
        private AmsContext _ctx;


        public AssetTypeLayer()
        {
           _ctx = new AmsContext();
        }


        public AssetTypeLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }


        public System.Linq.IQueryable<AssetTypeModel> Get()
        {
            return _ctx.AssetTypes.AsNoTracking();
        }


        /// <summary>
        /// Attach and then Added marks only this entity as new, leaving related entities reachable
        /// from it Unchanged. DbSet.Add, used by the other layers, would mark that whole untracked
        /// graph Added.
        /// </summary>
        public void Insert(AssetTypeModel model)
        {
            _ctx.AssetTypes.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Added;
        }


        public void Update(AssetTypeModel model)
        {
            _ctx.AssetTypes.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }


        public void Delete(AssetTypeModel model)
        {
            _ctx.AssetTypes.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }


        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }
    }
}
