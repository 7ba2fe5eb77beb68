/*
 * Exporters write an object through a JsonWriter; importers turn an input into another value,
 * untyped or generic.
 */
namespace LitJson
{
    public delegate void ExporterFunc(object obj, JsonWriter writer);

    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

    public delegate object ImporterFunc(object input);

    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
}
