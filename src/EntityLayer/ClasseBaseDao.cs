/*
 * Generic data access for any entity type T in the gestaopubEntities model: reads use Entity SQL
 * plus Dynamic LINQ string filters, and writes use DbContext entry states. Every query starts from
 * the entity set named by NomeEntidade, so T's class name must match an entity set name. Methods
 * without a context parameter open their own context and dispose it before returning, so the
 * entities they return are detached. The overloads that take a context let callers group work on
 * one context, and of these only Inserir disposes the context it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq.Dynamic.Core;
using System.Reflection.Emit;
using System.Linq.Expressions;




namespace EntityLayer
{
    public class ClasseBaseDao<T> : EntityObject where T : class
    {
         /// <summary>
         /// Each method that opens its own context assigns it here and disposes it, so between
         /// calls this field holds a disposed context.
         /// </summary>
         gestaopubEntities context;

        public string NomeEntidade
        {
            get
            {
                // Needs a public parameterless constructor on T; for T = Contrato this gives
                // "Contrato".
                T entidade = Activator.CreateInstance<T>();
                return entidade.GetType().Name;
            }
        }

       

        public  ObjectQuery<T> CreateQuery()
        {
            gestaopubEntities context = new gestaopubEntities();
            // The name is used as the Entity SQL text, so it must name an entity set of the
            // container.
            ObjectQuery<T> query = ((IObjectContextAdapter)context).ObjectContext.CreateQuery<T>(NomeEntidade);
            // With NoTracking the results are not attached, and the context stays open until the
            // caller disposes query.Context, as GetAll does.
            query.MergeOption = MergeOption.NoTracking;
            return query;
        }

        public  List<T> GetAll()
        {
            ObjectQuery<T> itens = CreateQuery();
            using (itens.Context)
            {
                List<T> lista = itens.ToList();

                return lista;
            }
        }

        public List<T> GetAllByEmpresa(int wIdEmpresa)
        {
            using (context = new gestaopubEntities())
            {
                // T must expose an IdEmpresa property, otherwise Dynamic LINQ fails while parsing
                // the filter.
                var  query = ((IObjectContextAdapter)context).ObjectContext.CreateQuery<T>(NomeEntidade).Where("IdEmpresa == @0", wIdEmpresa);


                return query.ToList<T>();
            }
        }


        public T GetByID(string wcampo, int wid)
        {
            using (context = new gestaopubEntities())
            {
                // wcampo is spliced into the expression: GetByID("CodItem", 5) filters on "CodItem
                // == @0" with @0 = 5. Single throws when no row or more than one row matches.
                var  query = ((IObjectContextAdapter)context).ObjectContext.CreateQuery<T>(NomeEntidade).Where(wcampo + " == @0", wid);
                return query.Single();
            }
        }

        public T GetByIDAlfa(string wcampo, string wid)
        {
            using (context = new gestaopubEntities())
            {
                var query = ((IObjectContextAdapter)context).ObjectContext.CreateQuery<T>(NomeEntidade).Where(wcampo + " == @0", wid);
                return query.Single();
            }

        }

        public List<T> GetByQuery(string filtro, List<Object> Valores, string Ordem)
        {
            using (context = new gestaopubEntities())
            {
                // filtro refers to the entries of Valores by position as @0, @1 and so on, and
                // Ordem is a Dynamic LINQ ordering such as "DtIni desc".
                var query = ((IObjectContextAdapter)context).ObjectContext.CreateQuery<T>(NomeEntidade).Where(filtro, Valores.ToArray()).OrderBy(Ordem);
                List<T> lista = query.ToList<T>();
                return lista;
            }
        }

        public void Inserir(T entidade)
        {
            using (context = new gestaopubEntities())
            {
                context.Set<T>().Add(entidade);
                try
                {
                    context.SaveChanges();
                }
                catch (DbEntityValidationException e)
                {
                    // Collects messages from every failing entity, so errors "A" and "B" make the
                    // new message end "Os erros de validação são: A; B".
                    var erros = e.EntityValidationErrors.SelectMany(x => x.ValidationErrors).Select(x => x.ErrorMessage);

                    var ListaErros = string.Join("; ", erros);

                    var msg = e.Message + " Os erros de validação são: " + ListaErros;

                    // Rethrows with the same EntityValidationErrors, so callers can still inspect
                    // each error.
                    throw new DbEntityValidationException(msg, e.EntityValidationErrors);
                }
                context.SaveChanges();
            }
        }

        public void Inserir(T entidade,gestaopubEntities context)
        {
            // The caller's context is disposed when this returns and cannot be reused.
            using (context)
            {
                context.Set<T>().Add(entidade);
                context.SaveChanges();
            }
        }

        public void Atualizar(T entidade)
        {
            using (context = new gestaopubEntities())
            {
                // Modified attaches a detached entity and marks every scalar property, so all its
                // current values are written.
                context.Entry(entidade).State = EntityState.Modified;
                context.SaveChanges();
            }
        }

        public void Atualizar(T entidade, gestaopubEntities context)
        {
            // The caller keeps ownership of context, which is not disposed here.
            context.Entry(entidade).State = EntityState.Modified;
            context.SaveChanges();
        }
        public void Excluir(T entidade)
        {
            using (context = new gestaopubEntities())
            {
                // Attaches the entity if needed; the row is deleted by key on SaveChanges.
                context.Entry(entidade).State = EntityState.Deleted;
                context.SaveChanges();
            }
        }

        public void Excluir(T entidade, gestaopubEntities context)
        {
            context.Entry(entidade).State = EntityState.Deleted;
            context.SaveChanges();
        }


    }
}
