/*
 * Internal event data holding the Network produced by a finished upload; it is set once in the
 * constructor and exposed read-only.
 */
using System;
using IxdaRen.Software.Framework.FireSystems.ObjectModel;

namespace IxdaRen.Software.Framework.FireSystems.Common.Events
{
    class UploadNetworkCompleteEventArgs : EventArgs
    {
		#region Constructors
		public UploadNetworkCompleteEventArgs(Network network)
		{
            this.network = network;   
		}
		#endregion

		#region Fields
        private Network network;
		#endregion


        public Network Network
        {
            get { return this.network; }
        }
    }
}
