/*
 * Holds command text and a parameter object together as one mutable unit.
 */
using System;
using Dapper;

namespace ZENVIVIO.Business.DatabaseAccessLayer
{
    public class DapperSqlStatement
    {
        public string Command { get; set; }
        public Object Parameter { get; set; }
    }
}
