/*
 * Follows the same staging pattern for log rows alone. Get returns an untracked, deferred query,
 * the write methods only set entity state, and SaveChanges commits the staged changes. Passing a
 * shared context lets these writes commit in the same call as other layers' changes.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Layer.Ams
{
    public class AssetLogLayer
    {
        private AmsContext _ctx;


        public AssetLogLayer()
        {
            _ctx = new AmsContext();
        }


        public AssetLogLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }


        public System.Linq.IQueryable<AssetLogModel> Get()
        {
            return _ctx.AssetLogs.AsNoTracking();
        }


        public void Insert(AssetLogModel model)
        {
            _ctx.AssetLogs.Add(model);
        }


        public void Update(AssetLogModel model)
        {
            _ctx.AssetLogs.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }


        /// <summary>
        /// Only the key needs to be set on model, because the entity is attached and marked Deleted
        /// without being loaded first.
        /// </summary>
        public void Delete(AssetLogModel model)
        {
            _ctx.AssetLogs.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }


        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }
    }
}
