/*
 * Event arguments carrying one bool flag, stored in an object field and returned boxed through the
 * read-only DataReceived property.
 */
using System;

namespace SolveRo
{
	public class DataAvailableEventArgs : EventArgs
	{
		private object bDataReceived;
		
		public DataAvailableEventArgs(bool DataReceived)
		{
            bDataReceived=DataReceived;
		}
		
        public object DataReceived
        {
            get
            {
                return(bDataReceived);
            }
        }
	}
}
