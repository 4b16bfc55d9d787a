/*
 * Exposes standardization rows as an untracked, deferred query. Inserts, updates and deletes are
 * staged on AmsContext until SaveChanges writes them in one call.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

using System.Linq;

namespace ItLibraryV1.Layer.Ams
{
    public class StandardizationLayer
    {
        private AmsContext _ctx;


        public StandardizationLayer()
        {
            _ctx = new AmsContext();
        }


        public StandardizationLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }


        public IQueryable<StandardizationModel> Get()
        {
            return _ctx.Standardizations.AsNoTracking();
        }


        public void Insert(StandardizationModel model)
        {
            _ctx.Standardizations.Add(model);
        }


        /// <summary>
        /// Marking the whole entity Modified sends every mapped column in the UPDATE, so a model
        /// filled in only partly overwrites the columns it leaves unset with their default values.
        /// </summary>
        public void Update(StandardizationModel model)
        {
            _ctx.Standardizations.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }


        public void Delete(StandardizationModel model)
        {
            _ctx.Standardizations.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }


        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }
    }
}
