/*
 * Four damage levels, from none through low and medium to high.
 */
namespace PlatformerEngine
{
    public enum DamageType
    {
        NONE, LOW, MEDIUM, HIGH
    }
}
