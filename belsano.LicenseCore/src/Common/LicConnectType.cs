namespace belsano.LicenseCore.Common
{
    /// <summary>
    /// Values run 0 to 2 in declaration order, so append new members last.
    /// </summary>
    public enum LicConnectType
    {
        LicenseServer,
        LocalProxyServer,
        WebApiServer,
        // The connection to the licence service itself (net.tcp .../LicenseService), as LicenseServer.
        PipeConnect = LicenseServer,
    }
}
