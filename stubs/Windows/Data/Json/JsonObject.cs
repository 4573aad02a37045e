// Stand-in for the Windows Runtime: Windows.Data.Json.JsonObject. Parsing and writing are handed on
// to System.Text.Json. As on the phone: a one-argument GetNamed* throws when the name is missing
// (KeyNotFoundException) or holds another type (InvalidOperationException); the overloads with a
// default return the default only when the name is missing. Names keep the order they were added
// or read in. Not the phone's code.
using System;
using System.Collections.Generic;

namespace Windows.Data.Json
{
    /// <summary>
    /// In this stub a name can only be added, never replaced or removed, and there is no
    /// GetNamedBoolean and no one-argument GetNamedNumber. The Windows Runtime JsonObject is a full
    /// dictionary, with SetNamedValue, Remove and a settable indexer, and it offers both of those
    /// getters.
    /// </summary>
    public sealed class JsonObject : IJsonValue
    {
        private readonly OrderedDictionary<string, IJsonValue> _values = new OrderedDictionary<string, IJsonValue>(StringComparer.Ordinal);

        public JsonObject()
        {
        }

        public static JsonObject Parse(string input)
        {
            IJsonValue value = JsonText.Read(input);
            if (value.ValueType != JsonValueType.Object)
            {
                throw new ArgumentException("The JSON text is not an object.", "input");
            }
            return (JsonObject)value;
        }

        public static bool TryParse(string input, out JsonObject result)
        {
            try
            {
                result = Parse(input);
                return true;
            }
            catch (Exception)
            {
                result = null;
                return false;
            }
        }

        public JsonValueType ValueType
        {
            get { return JsonValueType.Object; }
        }

        internal IEnumerable<KeyValuePair<string, IJsonValue>> Pairs
        {
            get { return this._values; }
        }

        public void Add(string key, IJsonValue value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            this._values.Add(key, value ?? JsonValue.CreateNullValue());
        }

        internal void Set(string key, IJsonValue value)
        {
            this._values[key] = value;
        }

        public bool ContainsKey(string key)
        {
            return this._values.ContainsKey(key);
        }

        public IJsonValue GetNamedValue(string name)
        {
            IJsonValue value;
            if (!this._values.TryGetValue(name, out value))
            {
                throw new KeyNotFoundException("The JSON object has no value named \"" + name + "\".");
            }
            return value;
        }

        public string GetNamedString(string name)
        {
            return this.GetNamedValue(name).GetString();
        }

        public string GetNamedString(string name, string defaultValue)
        {
            IJsonValue value;
            return this._values.TryGetValue(name, out value) ? value.GetString() : defaultValue;
        }

        public double GetNamedNumber(string name, double defaultValue)
        {
            IJsonValue value;
            return this._values.TryGetValue(name, out value) ? value.GetNumber() : defaultValue;
        }

        public JsonObject GetNamedObject(string name)
        {
            return this.GetNamedValue(name).GetObject();
        }

        public JsonObject GetNamedObject(string name, JsonObject defaultValue)
        {
            IJsonValue value;
            return this._values.TryGetValue(name, out value) ? value.GetObject() : defaultValue;
        }

        public JsonArray GetNamedArray(string name)
        {
            return this.GetNamedValue(name).GetArray();
        }

        public JsonArray GetNamedArray(string name, JsonArray defaultValue)
        {
            IJsonValue value;
            return this._values.TryGetValue(name, out value) ? value.GetArray() : defaultValue;
        }

        public string Stringify()
        {
            return JsonText.Write(this);
        }

        public override string ToString()
        {
            return this.Stringify();
        }

        public string GetString()
        {
            throw JsonText.WrongType(JsonValueType.Object, JsonValueType.String);
        }

        public double GetNumber()
        {
            throw JsonText.WrongType(JsonValueType.Object, JsonValueType.Number);
        }

        public bool GetBoolean()
        {
            throw JsonText.WrongType(JsonValueType.Object, JsonValueType.Boolean);
        }

        public JsonArray GetArray()
        {
            throw JsonText.WrongType(JsonValueType.Object, JsonValueType.Array);
        }

        public JsonObject GetObject()
        {
            return this;
        }
    }
}
