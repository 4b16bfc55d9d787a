/*
 * Gives one SmartFormContext-backed access point for Form032 log masters, their details and a
 * summary set. Reads return no-tracking queries that run when enumerated; writes only change
 * entity states in the context. Because master and detail writes share the context, a master and
 * its details staged together are committed by a single SaveChanges.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ItLibraryV1.Layer.SmartForm
{
    public class Form032LogLayer
    {
        private SmartFormContext _ctx;
        public Form032LogLayer()
        {
            _ctx = new SmartFormContext();
        }

        public Form032LogLayer(SmartFormContext ctx)
        {
            _ctx = ctx;
        }

        public IQueryable<Form032LOGMasterModel> Get()
        {
            return _ctx.Form032LOGMasters
                   .AsNoTracking();
        }

        public IQueryable<Form032LOGDetailModel> GetDetail()
        {
            return _ctx.Form032LOGDetails
                   .AsNoTracking();
        }

        /// <summary>
        /// Exposed for reading only; there is no method here to change summary rows.
        /// </summary>
        public IQueryable<ViewForm032LOGSummaryModel> GetSummary()
        {
            return _ctx.ViewForm032LOGSummaries
                   .AsNoTracking();
        }

        public void Insert(Form032LOGMasterModel model)
        {
            _ctx.Form032LOGMasters.Add(model);
        }

        public void InsertDetail(Form032LOGDetailModel model)
        {
            _ctx.Form032LOGDetails.Add(model);
        }

        /// <summary>
        /// Stages the whole list in one call, which avoids the change scan per item that repeated
        /// InsertDetail calls would cause.
        /// </summary>
        public void BulkInsertDetail(List<Form032LOGDetailModel> list)
        {
            _ctx.Form032LOGDetails.AddRange(list);
        }

        public void Update(Form032LOGMasterModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form032LOGMasters.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }

        public void UpdateDetail(Form032LOGDetailModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form032LOGDetails.Attach(model);
            // Attach throws if the context already tracks a different instance with this key, so
            // pass a detached copy only once per context.
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }

        public void Delete(Form032LOGMasterModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form032LOGMasters.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }

        public void DeleteDetail(Form032LOGDetailModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form032LOGDetails.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }

        public void SaveChanges()
        {
            // Throws if the database rejects any staged change; the context then keeps the entries
            // in their staged states.
            _ctx.SaveChanges();
        }

    }
}
