namespace DalveRio.Pos.Domain.Boxcars.Configuration.CookFiles
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// Reads and writes one kind of cook file. The file is a run of records back to back, with no
    /// header. A record is the properties that the cooker names, in that order, each in its
    /// BinaryWriter form: numbers little endian, bool one byte, string length-prefixed UTF-8 (null
    /// is written as empty), DateTime as its ToBinary value, an enum as its underlying type, a
    /// nullable as a bool (has value) then the value, a List as an int count then its elements.
    /// </summary>
    public abstract class CookerBoxcar<T> where T : class, new()
    {
        private readonly PropertyInfo[] _fields;

        /// <param name="fields">the record layout: property names of T separated by spaces</param>
        protected CookerBoxcar(string fields)
        {
            _fields = fields.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(f => typeof(T).GetProperty(f) is PropertyInfo p && p.CanWrite ? p
                    : throw new ArgumentException($"{typeof(T).Name} has no settable property {f}", nameof(fields)))
                .ToArray();
        }

        /// <summary>
        /// Yields one T a record, reading the file only as the result is enumerated.
        /// </summary>
        public IEnumerable CookFileEnumerator(string fullPath)
        {
            using (var reader = new BinaryReader(new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8))
            {
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var record = new T();
                    foreach (var field in _fields)
                        field.SetValue(record, ReadValue(reader, field.PropertyType));
                    yield return record;
                }
            }
        }

        /// <summary>
        /// Writes the records in this cooker's layout, replacing the file.
        /// </summary>
        public void WriteCookFile(string fullPath, IEnumerable<T> records)
        {
            using (var writer = new BinaryWriter(new FileStream(fullPath, FileMode.Create, FileAccess.Write), Encoding.UTF8))
            {
                foreach (var record in records)
                    foreach (var field in _fields)
                        WriteValue(writer, field.PropertyType, field.GetValue(record));
            }
        }

        private static object ReadValue(BinaryReader reader, Type type)
        {
            if (type.IsEnum)
                return Enum.ToObject(type, ReadValue(reader, Enum.GetUnderlyingType(type)));
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
                return reader.ReadBoolean() ? ReadValue(reader, underlying) : null;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                for (var count = reader.ReadInt32(); count > 0; count--)
                    list.Add(ReadValue(reader, type.GetGenericArguments()[0]));
                return list;
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return reader.ReadBoolean();
                case TypeCode.Byte: return reader.ReadByte();
                case TypeCode.Int16: return reader.ReadInt16();
                case TypeCode.Int32: return reader.ReadInt32();
                case TypeCode.Int64: return reader.ReadInt64();
                case TypeCode.Double: return reader.ReadDouble();
                case TypeCode.Decimal: return reader.ReadDecimal();
                case TypeCode.String: return reader.ReadString();
                case TypeCode.DateTime: return DateTime.FromBinary(reader.ReadInt64());
                default: throw new NotSupportedException($"Cook file field type {type}");
            }
        }

        private static void WriteValue(BinaryWriter writer, Type type, object value)
        {
            if (type.IsEnum)
            {
                WriteValue(writer, Enum.GetUnderlyingType(type), Convert.ChangeType(value, Enum.GetUnderlyingType(type)));
                return;
            }
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                writer.Write(value != null);
                if (value != null)
                    WriteValue(writer, underlying, value);
                return;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)value ?? new object[0];
                writer.Write(list.Count);
                foreach (var element in list)
                    WriteValue(writer, type.GetGenericArguments()[0], element);
                return;
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: writer.Write((bool)value); break;
                case TypeCode.Byte: writer.Write((byte)value); break;
                case TypeCode.Int16: writer.Write((short)value); break;
                case TypeCode.Int32: writer.Write((int)value); break;
                case TypeCode.Int64: writer.Write((long)value); break;
                case TypeCode.Double: writer.Write((double)value); break;
                case TypeCode.Decimal: writer.Write((decimal)value); break;
                case TypeCode.String: writer.Write((string)value ?? string.Empty); break;
                case TypeCode.DateTime: writer.Write(((DateTime)value).ToBinary()); break;
                default: throw new NotSupportedException($"Cook file field type {type}");
            }
        }
    }
}
