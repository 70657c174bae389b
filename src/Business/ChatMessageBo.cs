/*
 * Static reads and writes for ChatMessage rows. The lookups each open their own gestaopubEntities
 * context and materialise results before it is disposed. GetAll, Alterar, Salvar and Excluir each
 * hand the entity to a new ClasseBaseDao<ChatMessage>, so no state is kept between calls.
 */
using EntityLayer;
using System.Collections.Generic;
using System.Linq;

namespace Business
{
    public class ChatMessageBo
    {
        public static ChatMessage getbyId(int IdMessage)
        {
            ChatMessage objChatMessage;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Returns null when no message has this id.
                objChatMessage = ctx.ChatMessage.Where(e => e.IDMESSAGE == IdMessage).FirstOrDefault();
                // Only a found row gets its tracked state set, so an unknown id returns null
                // without touching the context.
                if (objChatMessage != null)
                    ctx.Entry(objChatMessage).State = System.Data.Entity.EntityState.Modified;
            }
            return objChatMessage;
        }

        public static List<ChatMessage> GetAllByFROM(int FromId)
        {
            List<ChatMessage> ls;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Both the sender and LIDA must match; a sender with no rows where LIDA is "N"
                // gets an empty list, not null.
                var query = ctx.ChatMessage.Where(e => e.IDPREFCARGO_FROM == FromId && e.LIDA == "N");
                // ToList runs the query while ctx is still open; returning the IQueryable instead
                // would fail once the using block disposes the context.
                ls = query.ToList();
            }
            return ls;
        }
        public static List<ChatMessage> GetAllByTO(int ToId)
        {
            List<ChatMessage> ls;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Same filter as GetAllByFROM, but on the recipient column IDPREFCARGO_TO instead
                // of the sender.
                var query = ctx.ChatMessage.Where(e => e.IDPREFCARGO_TO == ToId && e.LIDA == "N");
                ls = query.ToList();
            }
            return ls;
        }
        public static List<ChatMessage> GetAll()
        {
            var dao = new ClasseBaseDao<ChatMessage>();
            return dao.GetAll();
        }
        public static void Alterar(ChatMessage objChatMessage)
        {
            var dao = new ClasseBaseDao<ChatMessage>();
            dao.Atualizar(objChatMessage);
        }

        public static void Salvar(ChatMessage objChatMessage)
        {
            var dao = new ClasseBaseDao<ChatMessage>();

            dao.Inserir(objChatMessage);
        }
        public static void Excluir(ChatMessage objChatMessage)
        {
            var dao = new ClasseBaseDao<ChatMessage>();
            dao.Excluir(objChatMessage);

        }
    }
}
