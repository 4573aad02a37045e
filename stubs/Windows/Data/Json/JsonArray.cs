// Stand-in for the Windows Runtime: Windows.Data.Json.JsonArray, a list of IJsonValue. Parsing and
// writing are handed on to System.Text.Json. Not the phone's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Windows.Data.Json
{
    /// <summary>
    /// In this stub the array can only grow through Add and cannot be changed otherwise. The
    /// Windows Runtime JsonArray is a full list, with Insert, Remove, Clear and a settable indexer,
    /// and it also has a static TryParse, which this stub lacks.
    /// </summary>
    public sealed class JsonArray : IJsonValue, IEnumerable<IJsonValue>
    {
        private readonly List<IJsonValue> _items = new List<IJsonValue>();

        public JsonArray()
        {
        }

        public static JsonArray Parse(string input)
        {
            IJsonValue value = JsonText.Read(input);
            if (value.ValueType != JsonValueType.Array)
            {
                throw new ArgumentException("The JSON text is not an array.", "input");
            }
            return (JsonArray)value;
        }

        public JsonValueType ValueType
        {
            get { return JsonValueType.Array; }
        }

        public int Count
        {
            get { return this._items.Count; }
        }

        public IJsonValue this[int index]
        {
            get { return this._items[index]; }
        }

        public void Add(IJsonValue item)
        {
            this._items.Add(item ?? JsonValue.CreateNullValue());
        }

        public IEnumerator<IJsonValue> GetEnumerator()
        {
            return this._items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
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
            throw JsonText.WrongType(JsonValueType.Array, JsonValueType.String);
        }

        public double GetNumber()
        {
            throw JsonText.WrongType(JsonValueType.Array, JsonValueType.Number);
        }

        public bool GetBoolean()
        {
            throw JsonText.WrongType(JsonValueType.Array, JsonValueType.Boolean);
        }

        public JsonArray GetArray()
        {
            return this;
        }

        public JsonObject GetObject()
        {
            throw JsonText.WrongType(JsonValueType.Array, JsonValueType.Object);
        }
    }
}
