// Stand-in for the Windows Runtime: Windows.Data.Json.JsonValueType and IJsonValue. Not the phone's
// code.
namespace Windows.Data.Json
{
    public enum JsonValueType
    {
        Null = 0,
        Boolean = 1,
        Number = 2,
        String = 3,
        Array = 4,
        Object = 5
    }

    public interface IJsonValue
    {
        JsonValueType ValueType { get; }
        string GetString();
        double GetNumber();
        bool GetBoolean();
        JsonArray GetArray();
        JsonObject GetObject();
    }
}
