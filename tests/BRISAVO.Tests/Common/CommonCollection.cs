namespace BRISAVO.Tests.Common
{
    using Xunit;

    /// <summary>
    /// Common's tests load the WPF library, whose types Mono cannot read; loading it while the
    /// WCF tests make their client domain breaks Mono's configuration scan there, so these run
    /// alone, after the others. So do the tests that read the whole process table, which other
    /// tests' short-lived processes may leave while it is read.
    /// </summary>
    [CollectionDefinition("Common", DisableParallelization = true)]
    public class CommonCollection
    {
    }
}
