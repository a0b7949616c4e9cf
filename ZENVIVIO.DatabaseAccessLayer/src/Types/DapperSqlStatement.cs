/*
 * Pairs a SQL command with its parameter object; the connection extensions run these in list
 * order.
 */
namespace ZENVIVIO.DatabaseAccessLayer.Types
{
  public class DapperSqlStatement
  {
    public string Command { get; set; }
    public object Parameter { get; set; }
  }
}
