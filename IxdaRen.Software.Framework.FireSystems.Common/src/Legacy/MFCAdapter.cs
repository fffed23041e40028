/*
 * Creates its own TransactionManager at construction and forwards each upload request to that
 * manager's UploadNetwork method.
 */
using System;

namespace IxdaRen.Software.Framework.FireSystems.Common.Legacy
{
	public class MFCAdapter
	{
		private TransactionManager tranMgr;
		
		public MFCAdapter()
		{
			this.tranMgr = new TransactionManager();
		}
		
		public void DoUpload(String acctNum)
		{
			this.tranMgr.UploadNetwork();
		}
	}
}
