namespace DotNet.Framework.Common.Data
{
    // 012 imports this namespace; it holds nothing that is used.
    internal static class DataNamespace
    {
    }
}
