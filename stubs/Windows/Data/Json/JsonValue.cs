// Stand-in for the Windows Runtime: Windows.Data.Json.JsonValue, a null, boolean, number or string.
// Asking a value for another type throws InvalidOperationException, as on the phone. Not the
// phone's code.
using System;

namespace Windows.Data.Json
{
    public sealed class JsonValue : IJsonValue
    {
        private readonly JsonValueType _type;
        private readonly bool _boolean;
        private readonly double _number;
        private readonly string _string;

        private JsonValue(JsonValueType type, bool boolean, double number, string text)
        {
            this._type = type;
            this._boolean = boolean;
            this._number = number;
            this._string = text;
        }

        public static JsonValue CreateStringValue(string input)
        {
            return new JsonValue(JsonValueType.String, false, 0, input ?? string.Empty);
        }

        public static JsonValue CreateBooleanValue(bool input)
        {
            return new JsonValue(JsonValueType.Boolean, input, 0, null);
        }

        public static JsonValue CreateNumberValue(double input)
        {
            if (double.IsNaN(input) || double.IsInfinity(input))
            {
                throw new ArgumentException("JSON numbers must be finite.", "input");
            }
            return new JsonValue(JsonValueType.Number, false, input, null);
        }

        /// <summary>
        /// This method is internal in this stub, so only code in the same assembly can create a
        /// null value. In the Windows Runtime, JsonValue.CreateNullValue is public.
        /// </summary>
        internal static JsonValue CreateNullValue()
        {
            return new JsonValue(JsonValueType.Null, false, 0, null);
        }

        public JsonValueType ValueType
        {
            get { return this._type; }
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
            this.Check(JsonValueType.String);
            return this._string;
        }

        public double GetNumber()
        {
            this.Check(JsonValueType.Number);
            return this._number;
        }

        public bool GetBoolean()
        {
            this.Check(JsonValueType.Boolean);
            return this._boolean;
        }

        public JsonArray GetArray()
        {
            throw JsonText.WrongType(this._type, JsonValueType.Array);
        }

        public JsonObject GetObject()
        {
            throw JsonText.WrongType(this._type, JsonValueType.Object);
        }

        private void Check(JsonValueType wanted)
        {
            if (this._type != wanted)
            {
                throw JsonText.WrongType(this._type, wanted);
            }
        }
    }
}
