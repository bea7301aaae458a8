/*
 * Exception that carries a Node and a thrower string; it passes no message to the base.
 */
using System;

namespace Model.Common.Altova
{
	public class FaultException : Exception
	{
		Node node;
		String thrower;

		public FaultException(Node n, String t)
		{
			this.node = n;
			this.thrower = t;
		}
		
		public Node getNode()
		{
			return node;
		}
		
		public String getThrower()
		{
			return thrower;
		}
	}
}
