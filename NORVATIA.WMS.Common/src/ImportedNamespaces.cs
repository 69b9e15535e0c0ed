// Namespaces that some files import but use nothing from.
namespace NORVATIA.WMS.DataAccess.Base { }
namespace NORVATIA.WMS.Model.Base { }
