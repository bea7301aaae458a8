/*
 * Writes a DBF file from the base DBFExporter's rows, with record content encoded in Windows-1250.
 * The constructor reads three private fields of the base class by reflection: its content writer,
 * its not-deleted mark and its last-modified date. ExportToFile hides the base method with new and
 * calls WriteToStream. WriteToStream writes, in fixed order on one stream, the binary file header,
 * the field descriptors from the content writer, the 0x0D terminator and then the records. A call
 * through a DBFExporter reference still reaches the base ExportToFile.
 */
using System;
using System.Text;
using System.IO;
using Flex.Export.Dbf.Interface;
using Flex.Export.Dbf.Writers;
using System.Reflection;

namespace Flex.Export.Dbf
{
    /// <summary>
    /// Klasa opakowująca i zastępująca klasę DBFExporter - zmiana na obsługę polskich znaków.
    /// </summary>
    public class DBFExporterWrapper : DBFExporter
    {
        private readonly ContentWriter contentWriter;
        private readonly String NotDeletedMark;
        private DateTime _lastModifiedDate;

        /// <summary>
        /// Konstruktor inicjalizujący pola prywatne klasy bazowej przy użyciu refleksji.
        /// </summary>
        public DBFExporterWrapper(Type type)
            : base(type)
        {
            // Fields are found by name. If the base class has no such non-public instance field,
            // GetField returns null and the GetValue call below throws.
            FieldInfo fieldInfoContentWriter = typeof(DBFExporter).GetField("contentWriter", BindingFlags.Instance | BindingFlags.NonPublic);
            FieldInfo fieldInfoNotDeletedMark = typeof(DBFExporter).GetField("NotDeletedMark", BindingFlags.Instance | BindingFlags.NonPublic);
            FieldInfo fieldInfoLastModifiedDate = typeof(DBFExporter).GetField("_lastModifiedDate", BindingFlags.Instance | BindingFlags.NonPublic);

            // The values are read once, after the base constructor has run. The DateTime is copied
            // as a value, so later changes to the base field are not seen here.
            contentWriter = (ContentWriter)fieldInfoContentWriter.GetValue(this);
            NotDeletedMark = (String)fieldInfoNotDeletedMark.GetValue(this);
            _lastModifiedDate = (DateTime)fieldInfoLastModifiedDate.GetValue(this);
        }

        /// <summary>
        /// Metoda zapisująca wiersze danych w kodowaniu Windows-1250 do strumienia.
        /// </summary>
        private void WriteRowsWindows1250(Stream toStream)
        {
            // With no rows, no record data and no 0x1A byte are written, while the header written
            // earlier records zero records.
            if (Rows.Count == 0)
            {
                return;
            }
            // Disposing this StreamWriter also closes toStream, so it must be the last write. The
            // using in ExportToFile then disposes an already closed stream.
            using (StreamWriter dbfContentWriter = new StreamWriter(toStream, Encoding.GetEncoding("Windows-1250")))
            {
                foreach (Object dataSourceItem in Rows)
                {
                    // Each record starts with the deletion-flag character, followed by the field
                    // values that contentWriter writes.
                    dbfContentWriter.Write(NotDeletedMark);
                    contentWriter.WriteValue(dataSourceItem, dbfContentWriter);
                }
                // 0x1A marks the end of the DBF data.
                dbfContentWriter.Write('\x1A');
                dbfContentWriter.Flush();
            }
        }

        /// <summary>
        /// Metoda zapisująca do strumienia.
        /// </summary>
        private void WriteToStream(Stream toStream)
        {
            // The order is fixed: GetHeaderSize and GetDBFHeader describe a file in which the
            // header, the descriptors and the terminator come before the first record.
            WriteFileHeader(toStream);
            contentWriter.WriteHeader(toStream, 1, new NamingParameters());
            WriteHeaderTerminator(toStream);
            WriteRowsWindows1250(toStream);
        }

        /// <summary>
        /// Metoda zapisująca nagłówek pliku w binary.
        /// </summary>
        private void WriteFileHeader(Stream toStream)
        {
            // The BinaryWriter is not disposed, so toStream stays open for the writes that follow.
            // Values are written little-endian.
            BinaryWriter binWriter = new BinaryWriter(toStream);
            DBFHeader header = GetDBFHeader();
            // The widths of the writes add up to the 32-byte DBF header:
            // 1+1+1+1+4+2+2+2+1+1+8+2+2+1+1+2 = 32.
            binWriter.Write(header.DbfVersion);
            binWriter.Write(header.Year);
            binWriter.Write(header.Month);
            binWriter.Write(header.Day);
            binWriter.Write(header.RecordCount);
            binWriter.Write(header.HeaderSize);
            binWriter.Write(header.RecordSize);
            binWriter.Write(header.Reserved1);
            binWriter.Write(header.Trans);
            binWriter.Write(header.Encrypt);
            binWriter.Write(header.Reserved2_1);
            binWriter.Write(header.Reserved2_2);
            binWriter.Write(header.Reserved2_3);
            binWriter.Write(header.MDX);
            binWriter.Write(header.LangId);
            binWriter.Write(header.Reserved3);
        }

        /// <summary>
        /// Metoda zwracająca nagłówek DBF.
        /// </summary>
        /// <returns>DBF Header.</returns>
        private DBFHeader GetDBFHeader()
        {
            // Year keeps only the last two digits (Year % 100). RecordSize adds one byte for the
            // deletion flag to the total field length, so fields totalling 50 bytes give 51.
            return new DBFHeader()
            {
                DbfVersion = 3,
                Day = (Byte)_lastModifiedDate.Day,
                Month = (Byte)_lastModifiedDate.Month,
                Year = (Byte)(_lastModifiedDate.Year % 100),
                Encrypt = 0,
                HeaderSize = GetHeaderSize(),
                LangId = 0,
                MDX = 0,
                RecordCount = (Int32)Rows.Count,
                RecordSize = (Int16)(1 + contentWriter.FieldTotalLength),
                Reserved1 = 0,
                Trans = 0,
                Reserved2_1 = 0,
                Reserved2_2 = 0,
                Reserved2_3 = 0,
                Reserved3 = 0
            };
        }

        /// <summary>
        /// Metoda zwracająca rozmiar nagłówka.
        /// </summary>
        /// <returns>Rozmiar nagłówka.</returns>
        private Int16 GetHeaderSize()
        {
            // This is the 32-byte file header, plus 32 bytes per field descriptor, plus the 1-byte
            // terminator. Three fields give 33 + 32 * 3 = 129. The result is cast to Int16.
            return (Int16)(33 + 32 * contentWriter.FieldCount);
        }

        /// <summary>
        /// Metoda zapisująca separator nagłówka.
        /// </summary>
        private void WriteHeaderTerminator(Stream toStream)
        {
            // This byte ends the descriptor list and is the extra byte counted in GetHeaderSize.
            toStream.WriteByte((Byte)13);
        }

        /// <summary>
        /// Nadpisana metoda zapisująca do pliku o podanej nazwie.
        /// </summary>
        public new void ExportToFile(String fileName)
        {
            // FileMode.Create overwrites a file that already exists.
            using (Stream toStream = new FileStream(fileName, FileMode.Create))
            {
                WriteToStream(toStream);
            }
        }

        /// <summary>
        /// Struktura nagłówka
        /// </summary>
        private struct DBFHeader
        {
            /// <summary>
            /// WriteFileHeader writes these fields one by one and does not marshal the struct. The
            /// file layout therefore follows the write calls, not this declaration order.
            /// </summary>
            public Byte DbfVersion;
            public Byte Year;
            public Byte Month;
            public Byte Day;
            public Int32 RecordCount;
            public Int16 HeaderSize;
            public Int16 RecordSize;
            public Int16 Reserved1;
            public Byte Trans;
            public Byte Encrypt;
            public Int64 Reserved2_1;
            public Int16 Reserved2_2;
            public Int16 Reserved2_3;
            public Byte MDX;
            public Byte LangId;
            public Int16 Reserved3;
        }
    }
}
