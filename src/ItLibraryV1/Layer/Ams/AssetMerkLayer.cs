/*
 * Get queries the AssetMerks set without tracking, while Insert, Update and Delete stage changes
 * that SaveChanges writes in one call. With the parameterless constructor each instance holds its
 * own context, so its pending changes are not committed by other layers' saves.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Layer.Ams
{
    public class AssetMerkLayer
    {
        private AmsContext _ctx;


        public AssetMerkLayer()
        {
            _ctx = new AmsContext();
        }


        public AssetMerkLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }


        public System.Linq.IQueryable<AssetMerkModel> Get()
        {
            return _ctx.AssetMerks.AsNoTracking();
        }


        public void Insert(AssetMerkModel model)
        {
            _ctx.AssetMerks.Add(model);
        }


        /// <summary>
        /// Attach throws if this context already tracks a different instance with the same key, for
        /// example one passed earlier to Update or Delete on this layer.
        /// </summary>
        public void Update(AssetMerkModel model)
        {
            _ctx.AssetMerks.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }


        public void Delete(AssetMerkModel model)
        {
            _ctx.AssetMerks.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }


        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }
    }
}
