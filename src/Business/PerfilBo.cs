/*
 * Static helpers for PERFIL records. Validar returns a list of messages instead of throwing, and
 * getPerfil loads one record and detaches it. The write operations and the full listing go through
 * ClasseBaseDao<PERFIL>, while the company listing filters by IDEMPRESA and sorts by DESCRICAO.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.Data.Entity;

namespace Business
{
    public class PerfilBo
    {


        public static List<string> Validar(PERFIL objPerfil)
        {
            List<string> lista = new List<string>();

            // A DESCRICAO of three characters or fewer, such as "ABC", adds a message, and a null
            // DESCRICAO throws here instead.
            if (objPerfil.DESCRICAO.Length <= 3)
            {
                lista.Add("Descrição nao pode ser vazio");
            }


            return lista;
        }

        public static PERFIL getPerfil(int IdPerfil)
        {
            PERFIL objPerfil;

            using (gestaopubEntities d = new gestaopubEntities())
            {
                objPerfil = d.PERFIL.Where(e => e.IDPERFIL == IdPerfil).FirstOrDefault();
                // Marking the entity Detached removes it from this context's tracking before
                // disposal, and the null check avoids calling Entry for a missing id.
                if (objPerfil != null) d.Entry(objPerfil).State = EntityState.Detached;
            }

            return objPerfil;
        }


        public static void Alterar(PERFIL objPERFIL)
        {
            ClasseBaseDao<PERFIL> f = new ClasseBaseDao<PERFIL>();
            f.Atualizar(objPERFIL);
        }

        public static List<PERFIL> GetAll()
        {
            ClasseBaseDao<PERFIL> f = new ClasseBaseDao<PERFIL>();
            return f.GetAll();
        }
        public static List<PERFIL> GetAllByEmpresaAlfa(int wIdEmpresa)
        {
            using (gestaopubEntities d = new gestaopubEntities())
            {
                var a = d.PERFIL.Where(e => e.IDEMPRESA == wIdEmpresa)
                    .OrderBy(e => e.DESCRICAO);

                return a.ToList();
            }
        }

        public static void Salvar(PERFIL objPERFIL)
        {
            ClasseBaseDao<PERFIL> f = new ClasseBaseDao<PERFIL>();
            f.Inserir(objPERFIL);
        }

        public static void Excluir(PERFIL objPERFIL)
        {
            ClasseBaseDao<PERFIL> f = new ClasseBaseDao<PERFIL>();
            f.Excluir(objPERFIL);
        }

    }
}
