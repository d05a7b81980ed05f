/*
 * Lists four image fill modes, implicitly numbered zero through three.
 */
namespace belsano.LicenseCore
{
    public enum ImageFillMode
    {
        Zoom,
        Title,
        Strength,
        Center
    }
}
