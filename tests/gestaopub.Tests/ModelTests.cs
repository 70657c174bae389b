/*
 * Tests model helpers on tables the Db constructor has emptied. It checks date formatting, checks
 * that each DbSet on the context can be queried, and checks the counters returned by GetId.
 */
using System;
using System.Collections;
using System.Data.Entity;
using System.Linq;
using EntityLayer;
using Xunit;

namespace gestaopub.Tests
{
    public class ModelTests : Db
    {
        [Fact]
        public void FormataData_WritesPortugueseDate()
        {
            Assert.Equal("Campinas, 5 de Março de 2024", utils.FormataData(new DateTime(2024, 3, 5), "Campinas"));
        }

        [Fact]
        public void EveryDbSet_Reads()
        {
            using (var ctx = new gestaopubEntities())
            {
                // Reflection picks up every DbSet<> property, so a set added to the context is
                // covered here too. Every set must read back empty because all tables were
                // truncated.
                foreach (var p in typeof(gestaopubEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
                {
                    var set = (IEnumerable)p.GetValue(ctx);
                    Assert.Empty(Enumerable.Cast<object>(set).ToList());
                }
            }
        }

        [Fact]
        public void GetId_CountsPerCompanyAndTable()
        {
            using (var ctx = new gestaopubEntities())
            {
                // Counters are kept per company and table name. Company 1's Contrato goes 1, 2, 3
                // over the calls, while company 2 and OrdemForn count on their own. Asking for 5
                // on a new key gives 5 as the largest value.
                Assert.Equal(1, ctx.GetId(1, "Contrato", 1).Max());
                Assert.Equal(2, ctx.GetId(1, "Contrato", 1).Max());
                Assert.Equal(1, ctx.GetId(2, "Contrato", 1).Max());
                Assert.Equal(5, ctx.GetId(1, "OrdemForn", 5).Max());
                Assert.Equal(3, ctx.GetId(1, "Contrato", 1).Max());
            }
        }
    }
}
