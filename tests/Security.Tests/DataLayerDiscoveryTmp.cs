using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Xunit;

namespace Security.Tests
{
    public class DataLayerDiscoveryTmp
    {
        [Fact]
        public void CallEverything()
        {
            var log = new List<string>();
            foreach (var m in typeof(IDBAL).GetMethods().Concat(typeof(IPatchManagementDBAL).GetMethods()).OrderBy(m => m.Name))
            {
                using (var db = new DataLayerFixture())
                {
                    db.Dbal.AddScanEvent(new Enterprise.Arsenal.Data.EventInsertionDefinition.ScanEventEID { AgentGuid = db.Agent.AGENTGUID, ScanAt = DateTime.UtcNow, EventTypeLookupID = 0,
                        ScanThreats = new List<Enterprise.Arsenal.Data.EventInsertionDefinition.ScanThreatEID>() });
                    var args = m.GetParameters().Select(p => Arg(p, db)).ToArray();
                    string result;
                    try { var r = m.Invoke(db.Dbal, args); result = "ok " + Describe(r); }
                    catch (TargetInvocationException e) { result = "THROW " + e.InnerException.GetType().Name + ": " + e.InnerException.Message.Replace("\n", " "); }
                    catch (Exception e) { result = "ARGS " + e.Message; }
                    log.Add(m.Name + " -> " + result);
                }
            }
            File.WriteAllLines("/tmp/disc/calls.txt", log);
        }

        static string Describe(object r)
        {
            if (r == null) return "null";
            if (r is System.Collections.ICollection c) return "count=" + c.Count;
            return r.ToString();
        }

        static object Arg(ParameterInfo p, DataLayerFixture db)
        {
            var t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
            var n = p.Name.ToLower();
            if (p.IsOut) return null;
            if (t == typeof(string))
            {
                if (n.Contains("language")) return "EN";
                if (n.Contains("policy")) return db.PolicyGuid;
                if (n.Contains("site")) return db.SiteGuid;
                if (n.Contains("agent") || n.Contains("guid")) return db.Agent.AGENTGUID;
                if (n.Contains("sql")) return "SELECT * FROM ZENVIVIO.AGENT WHERE 1=0";
                if (n.Contains("inclause") || n.Contains("ids")) return "0";
                return "x";
            }
            if (t == typeof(int) || t == typeof(long)) return Convert.ChangeType(n.Contains("chunk") ? 10 : 1, t);
            if (t == typeof(bool)) return false;
            if (t == typeof(DateTime)) return DateTime.UtcNow.AddDays(-1);
            if (t.IsEnum) return Enum.GetValues(t).GetValue(0);
            if (t == typeof(List<string>)) return new List<string> { n.Contains("policy") ? db.PolicyGuid : db.Agent.AGENTGUID };
            if (t == typeof(Dictionary<string, DateTime>)) return new Dictionary<string, DateTime> { { db.PolicyGuid, DateTime.UtcNow } };
            if (t == typeof(Enterprise.Arsenal.Agent.AgentData)) return db.Agent;
            if (t == typeof(Enterprise.Arsenal.Reporting.UI.ReportCriteria)) return new Enterprise.Arsenal.Reporting.UI.ReportCriteria();
            if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
            try { return Activator.CreateInstance(t); } catch { return null; }
        }
    }
}
