/*
 * Two exception types with fixed messages: one for an unsupported panel model, one that appends
 * the hostname whose ping failed.
 */
using System;

namespace IxdaRen.Software.Framework.FireSystems.Common.Exceptions
{
	public class UnsupportedPanelException : Exception
	{
		public UnsupportedPanelException()
			: base("This panel model is not currently supported.")
		{
		}
	}
	
	public class PingPanelFailedException : Exception
	{
		public PingPanelFailedException(String hostname)
			: base("Failed to ping the panel at: " + hostname)
		{ 
		}
	}
}
