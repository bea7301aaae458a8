// Replaces CCubeX2 (ContourCube OLAP ActiveX interop): the field types of a cube's data source.
namespace CCubeX2
{
	public enum TxOLAPFieldType
	{
		xoft_None,
		xoft_Boolean,
		xoft_Smallint,
		xoft_Integer,
		xoft_Word,
		xoft_Currency,
		xoft_DateTime,
		xoft_String
	}
}
