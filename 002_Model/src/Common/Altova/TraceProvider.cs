/*
 * Base class that forwards trace text to at most one registered TraceTarget; registering replaces
 * the previous target, and without one WriteTrace does nothing.
 */
using System;

namespace Model.Common.Altova
{
	public abstract class TraceProvider
	{
		protected TraceTarget traceTarget;

		protected void WriteTrace(String info)
		{
			if(traceTarget != null)
				traceTarget.WriteTrace(info);
		}

		public void RegisterTraceTarget(TraceTarget newTraceTarget)
		{
			this.traceTarget = newTraceTarget;
		}

		public void UnregisterTraceTarget()
		{
			this.traceTarget = null;
		}
	}
}
