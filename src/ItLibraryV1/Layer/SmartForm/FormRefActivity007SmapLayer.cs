/*
 * Returns FormRefActivity007Smaps as a no-tracking query built on a SmartFormContext, either a new
 * one or one shared by the caller; nothing here writes data.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using System.Linq;
using System.Web;

namespace ItLibraryV1.Layer.SmartForm
{
    public class FormRefActivity007SmapLayer
    {
        private SmartFormContext _ctx;
        public FormRefActivity007SmapLayer()
        {
            _ctx = new SmartFormContext();
        }

        public FormRefActivity007SmapLayer(SmartFormContext ctx)
        {
            _ctx = ctx;
        }

        public IQueryable<FormRefActivity007SmapModel> Get()
        {
            return _ctx.FormRefActivity007Smaps
                   .AsNoTracking();
        }

    }
}
