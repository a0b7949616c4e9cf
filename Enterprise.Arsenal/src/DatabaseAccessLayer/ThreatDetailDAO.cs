/*
 * Serializable threat record with an id, severity, category, name, level and its traces.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.DatabaseAccessLayer
{
	[Serializable]
	public class ThreatDetailDAO
	{
		#region Fields
		public Int64 ID;
		public int SeverityID;
		public int CategoryID;
		public string Name;
		public int ThreatLevel;
		/// <summary>
		/// This starts as an empty list, so callers can add traces without a null check.
		/// </summary>
		public List<Trace> Traces = new List<Trace>();
		#endregion
	}
}
