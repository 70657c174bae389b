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
                foreach (var p in typeof(gestaopubEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
                {
                    var set = (IEnumerable)p.GetValue(ctx);
                    Assert.Empty(Enumerable.Cast<object>(set).ToList());
                }
            }
        }
    }
}
