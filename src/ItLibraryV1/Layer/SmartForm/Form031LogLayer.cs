/*
 * Reads and edits a master set, a detail set and a summary set of Form031 log data through one
 * SmartFormContext. Each write method only stages an entity state, and SaveChanges commits master
 * and detail changes together, so callers can insert a master and its details before a single
 * save. The summary set is read-only here, with no write methods.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ItLibraryV1.Layer.SmartForm
{
    public class Form031LogLayer
    {
        private SmartFormContext _ctx;
        public Form031LogLayer()
        {
            _ctx = new SmartFormContext();
        }

        public Form031LogLayer(SmartFormContext ctx)
        {
            _ctx = ctx;
        }

        public IQueryable<Form031LOGMasterModel> Get()
        {
            return _ctx.Form031LOGMasters
                   .AsNoTracking();
        }

        /// <summary>
        /// Detail rows are queried on their own; no filter by master is applied here, so callers
        /// add their own Where.
        /// </summary>
        public IQueryable<Form031LOGDetailModel> GetDetail()
        {
            return _ctx.Form031LOGDetails
                   .AsNoTracking();
        }

        public IQueryable<ViewForm031LOGSummaryModel> GetSummary()
        {
            return _ctx.ViewForm031LOGSummaries
                   .AsNoTracking();
        }

        public void Insert(Form031LOGMasterModel model)
        {
            _ctx.Form031LOGMasters.Add(model);
        }

        public void InsertDetail(Form031LOGDetailModel model)
        {
            _ctx.Form031LOGDetails.Add(model);
        }

        /// <summary>
        /// AddRange marks every item Added in one call; an empty list stages nothing.
        /// </summary>
        public void BulkInsertDetail(List<Form031LOGDetailModel> list)
        {
            _ctx.Form031LOGDetails.AddRange(list);
        }

        public void Update(Form031LOGMasterModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form031LOGMasters.Attach(model);
            // The UPDATE writes every mapped column from this object, so fields left null
            // overwrite stored values.
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }

        public void UpdateDetail(Form031LOGDetailModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form031LOGDetails.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }

        public void Delete(Form031LOGMasterModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form031LOGMasters.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }

        public void DeleteDetail(Form031LOGDetailModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form031LOGDetails.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }

        /// <summary>
        /// Pending master and detail changes are sent together; EF wraps them in one transaction,
        /// so a failure leaves none applied.
        /// </summary>
        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }

    }
}
