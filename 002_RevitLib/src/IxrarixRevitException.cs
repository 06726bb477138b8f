/*
 * Defines this library's Revit exception type, with the usual empty, message and
 * message-plus-inner constructors that forward to Exception.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using UtilityLib;

namespace RevitLib
{
    public class IxrarixRevitException : Exception
    {
        #region Constructors

        public IxrarixRevitException()
        {

        }
        public IxrarixRevitException(string message)
            : base(message)
        {

        }

        public IxrarixRevitException(string message, Exception inner)
            : base(message, inner)
        {

        }

        #endregion
    }
}
