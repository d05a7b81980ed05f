// Namespaces that the client files import but from which they use no type.
namespace belsano.LicenseCore.ViewData { }
namespace belsano.LicenseCore.WebApi.Models { }
namespace smartTransfer.Lib { }
