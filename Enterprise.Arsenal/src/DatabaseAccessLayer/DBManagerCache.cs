/*
 * Holds a settable factory delegate for ISQLManager, which is null until assigned.
 */
using System;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	public static class DBManagerCache
	{
		#region Properties
		public static Func<ISQLManager> GetManager
		{
			get;
			set;
		}
		#endregion
	}
}
