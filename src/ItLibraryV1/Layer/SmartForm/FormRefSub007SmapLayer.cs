/*
 * Wraps FormRefSub007Smaps in a SmartFormContext for reads without tracking and for staged
 * inserts, updates and deletes that SaveChanges writes in one call.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using System.Linq;
using System.Web;

namespace ItLibraryV1.Layer.SmartForm
{
    public class FormRefSub007SmapLayer
    {
        private SmartFormContext _ctx;
        public FormRefSub007SmapLayer()
        {
            _ctx = new SmartFormContext();
        }

        public FormRefSub007SmapLayer(SmartFormContext ctx)
        {
            _ctx = ctx;
        }

        /// <summary>
        /// Objects returned by this query are not tracked, so changing them has no effect unless
        /// they are passed to Update.
        /// </summary>
        public IQueryable<FormRefSub007SmapModel> Get()
        {
            return _ctx.FormRefSub007Smaps
                   .AsNoTracking();
        }

        public void Insert(FormRefSub007SmapModel model)
        {
            _ctx.FormRefSub007Smaps.Add(model);
        }

        public void Update(FormRefSub007SmapModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.FormRefSub007Smaps.Attach(model);
            // All columns are marked changed, so a partly filled object overwrites the stored row
            // with its default values.
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }

        public void Delete(FormRefSub007SmapModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.FormRefSub007Smaps.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }

        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }

    }
}
