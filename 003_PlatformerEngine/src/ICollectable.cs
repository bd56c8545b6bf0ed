/*
 * Lets an object report whether it has already been collected.
 */
namespace PlatformerEngine
{
    public interface ICollectable
    {
        bool Collected { get; }
    }
}
