/*
 * Wraps the Form007SMAPs set of a SmartFormContext: Get reads without tracking, Insert, Update and
 * Delete mark entities Added, Modified or Deleted, and SaveChanges sends all pending changes at
 * once.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using System.Linq;
using System.Web;

namespace ItLibraryV1.Layer.SmartForm
{
    public class Form007SmapLayer
    {
        private SmartFormContext _ctx;
        public Form007SmapLayer()
        {
            _ctx = new SmartFormContext();
        }

        public Form007SmapLayer(SmartFormContext ctx)
        {
            _ctx = ctx;
        }

        public IQueryable<Form007SMAPModel> Get()
        {
            return _ctx.Form007SMAPs
                   .AsNoTracking();
        }

        public void Insert(Form007SMAPModel model)
        {
            _ctx.Form007SMAPs.Add(model);
        }

        public void Update(Form007SMAPModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form007SMAPs.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// The DELETE is keyed on the object's key, so the row is not loaded from the database
        /// first.
        /// </summary>
        public void Delete(Form007SMAPModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form007SMAPs.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }

        /// <summary>
        /// Writes every operation staged on this context, including those from other layers that
        /// share it, in one call.
        /// </summary>
        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }

    }
}
