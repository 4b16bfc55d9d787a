/*
 * Reads asset rows and asset log rows, and stages writes to them, through one AmsContext. An asset
 * change and its log entry staged before a single SaveChange call are committed together. Insert,
 * Update and Delete only mark entity state, and nothing reaches the database until SaveChange
 * runs.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Layer.Ams
{
    public class AssetLayer
    {
        private AmsContext _ctx;


        public AssetLayer()
        {
            _ctx = new AmsContext();
        }


        public AssetLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }


        public System.Linq.IQueryable<AssetModel> Get()
        {
            return _ctx.Assets.AsNoTracking();
        }


        public System.Linq.IQueryable<AssetLogModel> GetLog()
        {
            return _ctx.AssetLogs.AsNoTracking();
        }


        public void Insert(AssetModel model)
        {
            _ctx.Assets.Add(model);
        }


        public void InsertLog(AssetLogModel model)
        {
            _ctx.AssetLogs.Add(model);
        }


        /// <summary>
        /// Attach followed by Modified makes SaveChange write every mapped column of the row
        /// matched by the key, so fields left unset on model overwrite the stored values.
        /// </summary>
        public void Update(AssetModel model)
        {
            _ctx.Assets.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }


        public void Delete(AssetModel model)
        {
            _ctx.Assets.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }


        public void SaveChange()
        {
            _ctx.SaveChanges();
        }
    }
}
