/*
 * Serializable threat category with a name, a description and a numeric id, held in public fields.
 */
using System;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
    [Serializable]
    public class ThreatCategoryDAO
    {
        #region Public Fields
        public string CategoryName;
        public string CategoryDescription;
        public int CategoryID;
        #endregion
    }
}
