/*
 * Wraps one int in a class, so lists such as IndexCollection hold objects with a settable Value
 * rather than bare integers.
 */
#region Directives
using System;
#endregion Directives

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
    public class Index
    {
        private int value;

        #region Constructors
        public Index()
        {
        }
        public Index(int value)
        {
            this.value = value;
        }
        #endregion Constructors

        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
