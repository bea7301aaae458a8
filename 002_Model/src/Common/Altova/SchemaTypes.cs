/*
 * Declares the contracts shared by schema value wrappers: a base interface with separate empty and
 * null flags, binary, calendar and numeric specialisations that report their kind through an enum,
 * and a one-method trace sink.
 */
using System;

namespace Model.Common.Altova
{
    public enum EBinaryTypes
    {
        /// <summary>
        /// Numbering starts at 1, so default(EBinaryTypes) is 0 and matches no member.
        /// </summary>
        Base64 = 1,
        Hex
    }

    public enum ECalendarTypes
    {
        /// <summary>
        /// Undefined is -1, which makes Duration 0 and so the value a zero-initialised
        /// ECalendarTypes holds.
        /// </summary>
        Undefined = -1,
        Duration,
        DateTime,
        Date,
        Time
    }

    public enum ENumericTypes
    {
        ValueInt = 1,
        ValueLong,
        ValueDouble,
        ValueDecimal
    }

    public interface ISchemaType : IComparable, ICloneable
    {
        bool BoolValue();
        bool IsEmpty();
        void SetEmpty(bool bIsEmpty);
        bool IsNull();
        void SetNull(bool bIsNull);
    }

    public interface ISchemaTypeBinary : ISchemaType
    {
        EBinaryTypes BinaryType();
    }

    public interface ISchemaTypeCalendar : ISchemaType
    {
        ECalendarTypes CalendarType();
        SchemaDuration DurationValue();
        SchemaDateTime DateTimeValue();
        SchemaDate DateValue();
        SchemaTime TimeValue();
    }

    public interface ISchemaTypeNumber : ISchemaType
    {
        ENumericTypes NumericType();
        int IntValue();
        long LongValue();
        double DoubleValue();
        decimal DecimalValue();
    }

    public interface TraceTarget
    {
        void WriteTrace(string info);
    }
}
