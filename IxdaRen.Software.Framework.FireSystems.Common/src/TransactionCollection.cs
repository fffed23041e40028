/*
 * Bindable transaction list that adds a lookup by Guid.
 */
using System;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;

namespace IxdaRen.Software.Framework.FireSystems.Common
{
	public class TransactionCollection : System.ComponentModel.BindingList<AbstractTransaction>
	{
		/// <summary>
		/// Scans in list order and returns the first match, or null if none matches.
		/// </summary>
		public AbstractTransaction FindByGuid(Guid guid) 
		{
			foreach (AbstractTransaction tran in this)
			{
				if (tran.Guid == guid)
				{
					return tran;
				}
			}

			return null;
		}
	}
}
