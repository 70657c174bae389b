/*
 * Static access to ChatUsers rows keyed by IDPREFCARGO. getbyId queries through its own
 * short-lived context, and the other methods each pass the entity to a fresh
 * ClasseBaseDao<ChatUsers>.
 */
using EntityLayer;
using System.Collections.Generic;
using System.Linq;

namespace Business
{
    public class ChatUsersBo
    {
        public static ChatUsers getbyId(int IdPrefCargo)
        {
            ChatUsers objChatUsers;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Null when the user has no row.
                objChatUsers = ctx.ChatUsers.Where(e => e.IDPREFCARGO == IdPrefCargo).FirstOrDefault();
                // The state change is applied only when a row was found, so a missing IDPREFCARGO
                // just yields null.
                if (objChatUsers != null)
                    ctx.Entry(objChatUsers).State = System.Data.Entity.EntityState.Modified;
            }
            return objChatUsers;
        }


        public static List<ChatUsers> GetAll()
        {
            // Each call builds its own ClasseBaseDao instance, so nothing is held in this class
            // between calls.
            var dao = new ClasseBaseDao<ChatUsers>();
            return dao.GetAll();
        }
        public static void Alterar(ChatUsers objChatUsers)
        {
            var dao = new ClasseBaseDao<ChatUsers>();
            dao.Atualizar(objChatUsers);
        }

        public static void Salvar(ChatUsers objChatUsers)
        {
            var dao = new ClasseBaseDao<ChatUsers>();

            dao.Inserir(objChatUsers);
        }
        public static void Excluir(ChatUsers objChatUsers)
        {
            var dao = new ClasseBaseDao<ChatUsers>();
            dao.Excluir(objChatUsers);

        }
    }
}
