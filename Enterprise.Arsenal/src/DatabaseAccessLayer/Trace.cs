/*
 * One trace entry, made of a numeric type id and its data string.
 */
using System;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
    [Serializable]
    public class Trace
    {
        #region Fields
        public int TypeID;
        public string Data;
        #endregion
    }
}
