/*
 * AltovaException subtype built only from a text message, adding no members.
 */
using System;

namespace Model.Common.Altova
{
	public class UserException : AltovaException
	{
		public UserException(String text) : base(text)
		{
		}
	}
}
