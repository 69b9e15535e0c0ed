namespace NORVATIA.Jobs.Services.Common
{
    /// <summary>
    /// Base of the service jobs: the service (or the test harness) runs one pass through ExcuteJobCommand.
    /// </summary>
    public abstract class ServiceJobProvider
    {
        public abstract void ExcuteJobCommand();
    }
}
