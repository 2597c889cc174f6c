namespace BRISAVO.Tests.Common
{
    using Xunit;

    /// <summary>
    /// Common's tests load the WPF library, whose types Mono cannot read; loading it while the
    /// WCF tests make their client domain breaks Mono's configuration scan there, so these run
    /// alone, after the others.
    /// </summary>
    [CollectionDefinition("Common", DisableParallelization = true)]
    public class CommonCollection
    {
    }
}
