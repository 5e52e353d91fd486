// Stand-in for the native product's common type library, which these machines lack. The filter's
// events pass a rectangle and a coordinate from it as COM interfaces; nothing here calls a member
// of them, so they are interfaces with no members.
namespace Rendario.Common.gen
{
    public interface RectangleInt
    {
    }

    public interface CoordinateInt
    {
    }
}
