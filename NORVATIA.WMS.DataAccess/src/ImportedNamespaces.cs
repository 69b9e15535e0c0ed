// Namespaces that some DAOs import but use nothing from.
namespace NORVATIA.WMS.Model.Receipt { }
namespace NORVATIA.WMS.Model.Stream { }
namespace DotNet.Framework.Common.Data { }
