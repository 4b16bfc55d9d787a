/*
 * Gives read access and staged insert and update for asset handout rows in an AmsContext; staged
 * changes reach the database only when SaveChanges is called.
 */
using System.Linq;
using System.Web;
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Layer.Ams
{
    public class AssetHandoutLayer
    {
        private AmsContext _ctx;
        public AssetHandoutLayer()
        {
            _ctx = new AmsContext();
        }

        public AssetHandoutLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }

        /// <summary>
        /// Rows from this query are not tracked, so a changed row must be passed to Update before
        /// SaveChanges.
        /// </summary>
        public IQueryable<AssetHandoutModel> Get()
        {
            return _ctx.AssetHandouts
                   .AsNoTracking();
        }

        public void Insert(AssetHandoutModel model)
        {
            _ctx.AssetHandouts.Add(model);
        }

        public void Update(AssetHandoutModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.AssetHandouts.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }

        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }

    }
}
