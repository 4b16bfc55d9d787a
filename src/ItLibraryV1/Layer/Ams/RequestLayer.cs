/*
 * Handles request rows and their detail rows on one AmsContext. A request and its details that are
 * inserted, changed or removed before SaveChanges go to the database in the same call. Get and
 * GetDetail return deferred, untracked queries that callers filter and join themselves.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;

namespace ItLibraryV1.Layer.Ams
{
    public class RequestLayer
    {
        private AmsContext _ctx;


        public RequestLayer()
        {
            _ctx = new AmsContext();
        }


        public RequestLayer(AmsContext ctx)
        {
            _ctx = ctx;
        }


        public System.Linq.IQueryable<RequestModel> Get()
        {
            return _ctx.Requests.AsNoTracking();
        }


        public System.Linq.IQueryable<RequestDetailModel> GetDetail()
        {
            return _ctx.RequestDetails.AsNoTracking();
        }


        public void Insert(RequestModel model)
        {
            _ctx.Requests.Add(model);
        }


        /// <summary>
        /// Add also marks every untracked entity reachable from the detail as Added. A navigation
        /// property that points at a request instance not tracked here therefore inserts that
        /// request a second time.
        /// </summary>
        public void InsertDetail(RequestDetailModel model)
        {
            _ctx.RequestDetails.Add(model);
        }


        public void Update(RequestModel model)
        {
            _ctx.Requests.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }


        public void UpdateDetail(RequestDetailModel model)
        {
            _ctx.RequestDetails.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }


        public void Delete(RequestModel model)
        {
            _ctx.Requests.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }


        public void DeleteDetail(RequestDetailModel model)
        {
            _ctx.RequestDetails.Attach(model);
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Deleted;
        }


        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }
    }
}
