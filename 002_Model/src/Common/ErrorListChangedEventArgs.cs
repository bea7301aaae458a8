/*
 * Event data for ErrorListChangedE that hands subscribers the list which changed, so they can read
 * its current contents.
 */
using System;

namespace Model.Common
{
    public class ErrorListChangedEventArgs : EventArgs
    {
        private readonly ErrorListClass _errorList;

        public ErrorListChangedEventArgs(ErrorListClass errorList)
        {
            _errorList = errorList;
        }

        public ErrorListClass ErrorList
        {
            get { return _errorList; }
        }
    }
}
