// Replaces Flex.Export.Dbf.DBFExporter: writes a list of records of one type as a dBASE III file.
using System;
using System.Collections;
using System.IO;
using System.Text;
using Flex.Export.Dbf.Interface;
using Flex.Export.Dbf.Writers;

namespace Flex.Export.Dbf
{
	/// <summary>
	/// Header (version 3, date, record count and sizes), field descriptors, 0x0D, then each record
	/// as a space (not deleted) and its fields, then 0x1A. Text is written as ASCII.
	/// </summary>
	public class DBFExporter
	{
		private readonly ContentWriter contentWriter;
		private readonly String NotDeletedMark = " ";
		private DateTime _lastModifiedDate = DateTime.Today;
		private readonly ArrayList _rows = new ArrayList();

		public DBFExporter(Type recordType)
		{
			contentWriter = new ContentWriter(recordType);
		}

		public IList Rows
		{
			get { return _rows; }
		}

		public void ExportToFile(String fileName)
		{
			using (Stream toStream = new FileStream(fileName, FileMode.Create))
			{
				BinaryWriter header = new BinaryWriter(toStream);
				header.Write((byte)3);
				header.Write((byte)(_lastModifiedDate.Year % 100));
				header.Write((byte)_lastModifiedDate.Month);
				header.Write((byte)_lastModifiedDate.Day);
				header.Write(_rows.Count);
				header.Write((short)(33 + 32 * contentWriter.FieldCount));
				header.Write((short)(1 + contentWriter.FieldTotalLength));
				header.Write(new byte[20]);
				header.Flush();
				contentWriter.WriteHeader(toStream, 1, new NamingParameters());
				toStream.WriteByte(13);
				using (StreamWriter records = new StreamWriter(toStream, Encoding.ASCII))
				{
					foreach (object row in _rows)
					{
						records.Write(NotDeletedMark);
						contentWriter.WriteValue(row, records);
					}
					records.Write('\x1A');
				}
			}
		}
	}
}
