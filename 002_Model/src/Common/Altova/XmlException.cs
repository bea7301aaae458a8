using System;

namespace Model.Common.Altova
{
	/// <summary>
	///   This exception signalizes an error in the xml processing 
	/// </summary>
	public class XmlException : AltovaException
	{
		/// <summary>
		///   creates an new xml exception including the descriptive text
		///   describing the error. 
		/// </summary>
		/// <param name="text">a descriptive text for the xml error</param>
		public XmlException( String text) : base( text) 
		{
		}

		/// <summary>
		///   creates an new xml exception encapsulating an other, propably xml
		///   specific exception 
		/// </summary>
		/// <param name="other">encapsulated exception</param>
		public XmlException( Exception other) : base( other)
		{
		}
	}
}
