/*
 * Five contexts, array, object, non-property, property and value, each fixed to an int.
 */
namespace LitJson
{
    public enum Condition
    {
        InArray = 0,
        InObject = 1,
        NotAProperty = 2,
        Property = 3,
        Value = 4,
    }
}
