/*
 * Declares an empty public class with no members or behavior.
 */
namespace PlatformerEngine
{
    public class Class1
    {
    }
}
