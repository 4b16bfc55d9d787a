/*
 * Stages inserts, updates and deletes of asset breakdown rows in an AmsContext and writes them
 * only when SaveChanges runs; Get returns a no-tracking query.
 */
using System.Linq;
using System.Web;
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Layer.Ams
{
    public class AssetBreakdownLayer
    {
        private AmsContext _ctx;
        public AssetBreakdownLayer()
        {
            _ctx = new AmsContext();
        }

        /// <summary>
        /// Shares the caller's context, so changes staged by several layers are committed together
        /// by one SaveChanges call.
        /// </summary>
        public AssetBreakdownLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }

        public IQueryable<AssetBreakdownModel> Get()
        {
            return _ctx.AssetBreakdowns
                   .AsNoTracking();
        }

        public void Insert(AssetBreakdownModel model)
        {
            _ctx.AssetBreakdowns.Add(model);
        }

        public void Update(AssetBreakdownModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.AssetBreakdowns.Attach(model);
            // Modified flags every column, so the UPDATE writes all properties from the given
            // object, including ones left unset.
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }

        public void Delete(AssetBreakdownModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.AssetBreakdowns.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }

        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }

    }
}
