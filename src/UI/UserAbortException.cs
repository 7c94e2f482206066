/*
 * Exception carrying only a caller-supplied message, passed unchanged to Exception.
 */
using System;
using System.Windows;

namespace Intuit.Applications.ProSeries.Utils.UI
{
    public class UserAbortException : Exception
    {
        public UserAbortException(string msg)
            : base(msg)
        {
        }
    }
}
