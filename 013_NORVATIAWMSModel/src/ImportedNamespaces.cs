// 012 imports these two namespaces (TRegInDetailDao, TRegOutDetailDao) but uses nothing from them.
namespace NORVATIA.WMS.Model.Receipt
{
    internal static class ReceiptNamespace
    {
    }
}

namespace NORVATIA.WMS.Model.Stream
{
    internal static class StreamNamespace
    {
    }
}
