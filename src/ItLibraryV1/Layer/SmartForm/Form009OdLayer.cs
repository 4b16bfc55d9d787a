/*
 * Reads Form009ODMasters from a SmartFormContext without tracking and stages inserts and updates,
 * which are written only when SaveChanges is called.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using System.Linq;
using System.Web;

namespace ItLibraryV1.Layer.SmartForm
{
    public class Form009OdLayer
    {
        private SmartFormContext _ctx;
        public Form009OdLayer()
        {
            _ctx = new SmartFormContext();
        }

        public Form009OdLayer(SmartFormContext ctx)
        {
            _ctx = ctx;
        }

        public IQueryable<Form009ODMasterModel> Get()
        {
            return _ctx.Form009ODMasters
                   .AsNoTracking();
        }

        public void Insert(Form009ODMasterModel model)
        {
            _ctx.Form009ODMasters.Add(model);
        }

        public void Update(Form009ODMasterModel model)
        {
            // Assume Entity has been set to Unchanged or Detached before
            _ctx.Form009ODMasters.Attach(model);
            // Attach throws if this context already tracks another object with the same key, for
            // example one loaded earlier without AsNoTracking.
            _ctx.Entry(model).State = System.Data.Entity.EntityState.Modified;
        }

        public void SaveChanges()
        {
            _ctx.SaveChanges();
        }

    }


}
